/*
 * Runs each case against a fresh stub engine. Load redirects the console, resets Engine's statics,
 * sets the platform and builds the script through Host.Load. Do then feeds Host.Run commands, and
 * the helpers read the results back through Host.Field, Host.Script, Engine.LoadedScene and the
 * captured output. The output writer, Engine's lists and Host.Script are shared statics, so cases
 * only work one at a time, and a Load has to come before any Do, Printed, Shown or Clips. Where a
 * loop calls Load again, each row starts at time 0 with no scene loaded.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of ../shared/jobs.md, each building its script through the example's loader on a
/// fresh engine and driving it with the example's commands, then tests of the rules the jobs rest on.
/// </summary>
public class JobTests
{
    static StringWriter output;

    /// <summary>
    /// The console is redirected before the engine is reset and the script built, so lines printed
    /// by Awake during loading are captured. The platform is set first for the same reason, since
    /// Awake runs inside Host.Load.
    /// </summary>
    static void Load(string script, string parts = "", RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
    {
        Console.SetOut(output = new StringWriter());
        Engine.Reset();
        Engine.Platform = platform;
        Host.Load(script, parts.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Host.Run(command);
    }

    static string[] Printed() => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// Reports the own shown flag of a filled field's object, whether the field holds a GameObject
    /// or a component.
    /// </summary>
    static bool Shown(string field)
    {
        var value = Host.Field(field);
        return (value as GameObject ?? ((Component)value).gameObject).activeSelf;
    }

    /// <summary>
    /// Asserts that the field at index is shown and every other one hidden. With AssertOnly(1,
    /// "Btn_PlayStop", "Btn_Stop"), the play button must be hidden and the stop button shown.
    /// </summary>
    static void AssertOnly(int index, params string[] fields)
    {
        for (int k = 0; k < fields.Length; k++)
            Assert.Equal(k == index, Shown(fields[k]));
    }

    static bool Playing(string field) => ((AudioSource)Host.Field(field)).isPlaying;

    /// <summary>
    /// Needs an Animation on the script's object, which is why the guide cases load their script
    /// with the part "Animation".
    /// </summary>
    static string[] Clips() => Host.Script.GetComponent<Animation>().Playing.ToArray();

    /// <summary>
    /// Each guide's script, the suffix of its field and clip names, and the intro scene it returns
    /// to.
    /// </summary>
    static readonly (string script, string part, string intro)[] Guides =
        { ("callingRamAnim", "Ram", "INTRO_RAM"), ("callingHddAnim", "Hdd", "INTRO_HDD"), ("callingOdAnim", "Od", "INTRO_OD") };

    static readonly string[] Titles = { "JudulStep1", "JudulStep2", "JudulStep3", "JudulStep4" };
    static readonly string[] Minipanels = { "minipanel1", "minipanel2", "minipanel3", "minipanel4" };
    /// <summary>
    /// The clip suffix for steps 1 to 4, put after the part, so step 3 of Ram plays "RamPasang".
    /// </summary>
    static readonly string[] Clip = { "BukaCase", "Lepas", "Pasang", "TutupCase" };

    [Fact]
    public void Job01_SplashLoadsHomeAfterThreeSeconds()
    {
        Load("delaySplash");
        // From time 0, wait 2.9 runs the frames at 0 to 2.9 and leaves Time.time at 3, so the
        // scene may only load in a frame at 3 s or later, run by wait 1.
        Do("wait 2.9");
        Assert.Null(Engine.LoadedScene);
        Do("wait 1");
        Assert.Equal("HOME", Engine.LoadedScene);
    }

    [Fact]
    public void Job02_PartButtonsLoadTheirIntros()
    {
        foreach (var part in new[] { "RAM", "HDD", "OD" })
        {
            Load("HomeMenuScript");
            Do("click Btn_" + part);
            Assert.Equal("INTRO_" + part, Engine.LoadedScene);
        }
    }

    [Fact]
    public void Job03_InfoPanelsStartHiddenOpenAndClose()
    {
        Load("HomeMenuScript");
        // One frame, so each behaviour's Start has run before the panels are first checked.
        Do("wait 0");
        foreach (var (open, close, panel) in new[] { ("Btn_About", "CloseTentang", "PanelTentang"), ("Btn_Help", "ClosePanduan", "PanelPanduan"), ("Btn_Marker", "CloseMarker", "PanelMarker") })
        {
            Assert.False(Shown(panel));
            Do("click " + open);
            Assert.True(Shown(panel));
            Do("click " + close);
            Assert.False(Shown(panel));
        }
    }

    [Fact]
    public void Job04_ExitPanelHomeKeyAndEscape()
    {
        Load("HomeMenuScript");
        Do("click Btn_Exit");
        Assert.True(Shown("PanelKeluar"));
        Do("click Btn_Tdk");
        Assert.False(Shown("PanelKeluar"));
        // The click and the Home key run in separate frames, and the key is held only in the
        // second.
        Do("click Btn_About", "key Home");
        Assert.False(Shown("PanelTentang"));
        Assert.True(Shown("PanelKeluar"));
        Do("key Escape");
        Assert.Equal("HOME", Engine.LoadedScene);
        Assert.False(Engine.Quitting);
        Do("click Btn_Ya");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void Job05_IntroTabsShowOneTextAndIndicator()
    {
        foreach (var (script, part) in new[] { ("RamMenuScript", "RAM"), ("HddMenuScript", "HDD"), ("DvdMenuScript", "OD") })
        {
            var texts = new[] { "deskripsi_" + part, "masalah_" + part, "tips_" + part };
            Load(script);
            Do("wait 0");
            AssertOnly(0, texts);
            foreach (var tab in "mtd")
            {
                Do("click btn_" + tab);
                AssertOnly("dmt".IndexOf(tab), texts);
                AssertOnly("dmt".IndexOf(tab), "ind_d", "ind_m", "ind_t");
            }
        }
    }

    [Fact]
    public void Job06_IntroStartShowsTheLoadAndLoadsTheFirstStep()
    {
        foreach (var (script, button, scene) in new[] { ("RamMenuScript", "Btn_GoRam1", "STEP_RAM_1"), ("HddMenuScript", "Btn_GoHdd1", "STEP_HDD_1"), ("DvdMenuScript", "Btn_GoDvd1", "STEP_OD_1") })
        {
            Load(script);
            Do("wait 0");
            Assert.False(Shown("PanelLoad"));
            // After the frame at time 0, the click runs the frame at 0.1, and wait 0.2 runs the
            // frames at 0.2, 0.3 and 0.4.
            Do("click " + button, "wait 0.2");
            Assert.True(Shown("PanelLoad"));
            Assert.Equal(0.6f, ((Slider)Host.Field("arload")).value);
            Assert.Null(Engine.LoadedScene);
            Do("wait 0");
            Assert.Equal(0.9f, ((Slider)Host.Field("arload")).value);
            Assert.Equal(scene, Engine.LoadedScene);
            Do("key Escape");
            Assert.Equal("HOME", Engine.LoadedScene);
        }
    }

    [Fact]
    public void Job07_StepGuidePlaysAndStopsTheStepsClipAndNarration()
    {
        foreach (var (script, part, _) in Guides)
        {
            Load(script, "Animation");
            Do("click Btn_Step3");
            AssertOnly(2, Titles);
            AssertOnly(2, Minipanels);
            Do("click Btn_PlayStop");
            Assert.Equal(new[] { part + "Pasang" }, Clips());
            Assert.True(Playing("Suara3" + part));
            AssertOnly(1, "Btn_PlayStop", "Btn_Stop");
            Do("click Btn_Stop");
            Assert.Empty(Clips());
            Assert.False(Playing("Suara3" + part));
            AssertOnly(0, "Btn_PlayStop", "Btn_Stop");
        }
    }

    [Fact]
    public void Job08_HelpOverlayAndBackToTheIntro()
    {
        foreach (var (script, part, intro) in Guides)
        {
            Load(script, "Animation");
            Do("wait 0");
            Assert.True(Shown("helpGuide"));
            Do("click Btn_closeHG");
            Assert.False(Shown("helpGuide"));
            Do("click Btn_Info");
            Assert.True(Shown("helpGuide"));
            Do("click Btn_Goto" + part);
            Assert.Equal(intro, Engine.LoadedScene);
            // Loading a scene in this engine leaves the script in place, so the script is loaded
            // again to clear LoadedScene before checking what Escape loads.
            Load(script, "Animation");
            Do("key Escape");
            Assert.Equal(intro, Engine.LoadedScene);
        }
    }

    [Fact]
    public void Job09_StepScenesLoadTheScenesTheyName()
    {
        foreach (var row in new[] {
            "Hdd1MenuScript Btn_GoHdd2=STEP_HDD_2 Btn_BackHdd=INTRO_HDD Btn_GotoHdd=INTRO_HDD",
            "Hdd2MenuScript Btn_GoHdd3=STEP_HDD_3 Btn_BackHdd1=STEP_HDD_1",
            "Hdd3MenuScript Btn_GoHdd4=STEP_HDD_4 Btn_BackHdd2=STEP_HDD_2",
            "Hdd4MenuScript Btn_End=INTRO_HDD Btn_BackHdd3=STEP_HDD_3",
            "Ram2MenuScript Btn_GoRam3=STEP_RAM_3 Btn_BackRam1=STEP_RAM_1 Btn_GotoRam=INTRO_RAM",
            "Ram3MenuScript Btn_GoRam4=STEP_RAM_4 Btn_BackRam2=STEP_RAM_2 Btn_GotoRam=INTRO_RAM",
            "Ram4MenuScript Btn_End=INTRO_RAM Btn_BackRam3=STEP_RAM_3",
            "Dvd1MenuScript Btn_GoDvd2=STEP_DVD_2 Btn_BackDvd=INTRO_DVD Btn_GotoDvd=INTRO_DVD",
            "Dvd2MenuScript Btn_GoDvd3=STEP_DVD_3 Btn_BackDvd1=STEP_DVD_1 Btn_GotoDvd=INTRO_DVD",
            "Dvd3MenuScript Btn_GoDvd4=STEP_DVD_4 Btn_BackDvd2=STEP_DVD_2 Btn_GotoDvd=INTRO_DVD",
            "Dvd4MenuScript Btn_End=INTRO_DVD Btn_BackDvd3=STEP_DVD_3" })
        {
            // A row is the script followed by Field=SCENE pairs, each clicked in turn and checked
            // against the last scene loaded.
            var words = row.Split(' ');
            Load(words[0]);
            foreach (var pair in words.Skip(1).Select(w => w.Split('=')))
            {
                Do("click " + pair[0]);
                Assert.Equal(pair[1], Engine.LoadedScene);
            }
        }
    }

    [Fact]
    public void Job10_HomeButtonLoadsHome()
    {
        Load("GotoHomeScript");
        Do("click Btn_Home");
        Assert.Equal("HOME", Engine.LoadedScene);
    }

    [Fact]
    public void Job11_LinksOpenTheMarkerImageAndTheWebSite()
    {
        Load("gotoLinkMrkr");
        Do("call goToMrkr", "call goToWeb");
        // Printed must hold exactly these lines, so loading and the calls print nothing else; the
        // void methods give null, which Call does not print.
        Assert.Equal(new[] { "[open] http://www.arlearning.example/img/marker_image.jpg", "[open] https://arlearning.example" }, Printed());
    }

    [Fact]
    public void Job12_ChangeShowsTheChildModel()
    {
        // The trailing slash makes the child StepBukaCaseB with no component on it.
        Load("ChangeObj", "StepBukaCaseB/");
        Do("wait 0");
        var model = Host.Script.transform.FindChild("StepBukaCaseB").gameObject;
        model.SetActive(false);
        Do("click Btn_Ganti");
        Assert.True(model.activeSelf);
    }

    [Fact]
    public void Job13_InfoPanelShowsAndHidesItself()
    {
        Load("PopPanel");
        Do("call HideInfo");
        Assert.False(Host.Script.gameObject.activeSelf);
        Do("call ShowInfo");
        Assert.True(Host.Script.gameObject.activeSelf);
    }

    [Fact]
    public void Job14_ArSplashLoadsTheStoredContentOnATouchOrSpace()
    {
        foreach (var input in new[] { "touch", "key Space" })
        {
            Load("delayarsplash");
            // pref runs no frame, so both values are stored before the click's frame; the first
            // printed line is expected to be the value stored under STEP_HDD_1.
            Do("pref STEP_RAM_1 STEP_RAM_2", "pref STEP_HDD_1 STEP_HDD_3", "click openAR", "wait 1");
            Assert.Equal("STEP_HDD_3", Printed()[0]);
            Assert.Equal(0.9f, ((Slider)Host.Field("arload")).value);
            Assert.Null(Engine.LoadedScene);
            Do(input);
            Assert.Equal("STEP_HDD_3", Engine.LoadedScene);
        }
    }

    [Fact]
    public void Job15_TrackingSwitchesTheChildrensComponents()
    {
        // The TrackableBehaviour goes on the script's own object, where track looks for it, and
        // the three others go on the child Model.
        Load("WireframeTrackableEventHandler", "TrackableBehaviour Model/Renderer Model/Collider Model/WireframeBehaviour");
        var model = Host.Script.transform.FindChild("Model").gameObject;
        // The first NOT_FOUND repeats the starting status, yet OnTrackerUpdate still calls each
        // handler, so a lost line is expected there too.
        foreach (var (status, found) in new[] { ("NOT_FOUND", false), ("DETECTED", true), ("NOT_FOUND", false), ("TRACKED", true) })
        {
            Do("track " + status);
            // Model's Components hold the Renderer, Collider and WireframeBehaviour but not its
            // Transform.
            Assert.All(model.Components, c => Assert.Equal(found, ((Behaviour)c).enabled));
            Assert.Equal("Trackable WireframeTrackableEventHandler " + (found ? "found" : "lost"), Printed().Last());
        }
    }

    [Fact]
    public void Job16_VuforiaStartsWithThePlatformsPlayerAndKeepsTheInstance()
    {
        Load("VuforiaBehaviour");
        // Loading prints exactly one line; on the default LinuxPlayer platform the player chosen
        // is NullUnityPlayer.
        Assert.Equal("Vuforia started with NullUnityPlayer", Printed().Single());
        Assert.NotNull(Host.Script.GetComponent<ComponentFactoryStarterBehaviour>());
        Do("call Instance");
        Assert.Same(Host.Script, VuforiaBehaviour.Instance);
        // Engine.Reset leaves the scripts' static fields alone, so Assert.Same checks that
        // Instance is the script of this load, not only that one is set.
        Load("VideoBackgroundManager");
        Do("call Instance");
        Assert.Same(Host.Script, VideoBackgroundManager.Instance);
    }

    [Fact]
    public void Job17_PrintsTheTimeAtStartAndTenSecondsLater()
    {
        Load("Ram1MenuScript");
        // wait 9.9 runs the frames at times 0 to 9.9, so only the line from time 0 is printed;
        // wait 0 then runs the frame at 10.
        Do("wait 9.9");
        Assert.Equal(new[] { "0" }, Printed());
        Do("wait 0");
        Assert.Equal(new[] { "0", "10" }, Printed());
    }

    [Fact]
    public void HelpOverlayIgnoresARepeatedShowOrHide()
    {
        foreach (var (script, _, _) in Guides)
        {
            Load(script, "Animation");
            Do("click Btn_Info");
            Assert.True(Shown("helpGuide"));
            // The second close finds the overlay already hidden. guideStat is compared as a boxed
            // int, so the field has to be an int.
            Do("click Btn_closeHG", "click Btn_closeHG");
            Assert.False(Shown("helpGuide"));
            Assert.Equal(0, Host.Field("guideStat"));
            Do("click Btn_Info");
            Assert.True(Shown("helpGuide"));
            Assert.Equal(1, Host.Field("guideStat"));
        }
    }

    [Fact]
    public void EachStepStopsWhatAnotherStepStarted()
    {
        foreach (var (script, part, _) in Guides)
            for (int step = 1; step <= 4; step++)
            {
                Load(script, "Animation");
                Do("click Btn_Step" + step, "click Btn_PlayStop");
                Assert.Equal(new[] { part + Clip[step - 1] }, Clips());
                // step % 4 + 1 is the next step, wrapping 4 to 1, and step % 4 is that step's
                // index in Titles. After step 4 the case clicks Btn_Step1 and expects index 0.
                Do("click Btn_Step" + (step % 4 + 1));
                Assert.Empty(Clips());
                Assert.DoesNotContain(Enumerable.Range(1, 4), k => Playing("Suara" + k + part));
                AssertOnly(step % 4, Titles);
                AssertOnly(0, "Btn_PlayStop", "Btn_Stop");
            }
    }

    [Fact]
    public void PlatformChoosesTheVuforiaPlayer()
    {
        // LinuxEditor counts as play mode in the stub's VuforiaRuntimeUtilities.IsPlayMode.
        foreach (var (platform, player) in new[] { (RuntimePlatform.Android, "AndroidUnityPlayer"), (RuntimePlatform.IPhonePlayer, "IOSUnityPlayer"), (RuntimePlatform.LinuxEditor, "PlayModeUnityPlayer") })
        {
            Load("VuforiaBehaviour", "", platform);
            Assert.Equal("Vuforia started with " + player, Printed().Single());
        }
    }
}
