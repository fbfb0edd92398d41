/*
 * The example host: does the Unity player's part for one script of src/ and no more. It builds the
 * script's object as the scene would hold it, then runs a frame for each command typed.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public static class Host
{
    /// <summary>
    /// Field types that Load fills and Show reports on, matched on the exact declared type. A
    /// GameObject field gets the new object itself; any other gets a component added to a new
    /// object named after the field.
    /// </summary>
    static readonly Type[] Filled = { typeof(Button), typeof(Text), typeof(Image), typeof(Slider), typeof(GameObject), typeof(AudioSource) };
    const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>
    /// The script built by the last Load; Field, Run, Call and Show all read it, so Load has to
    /// come first.
    /// </summary>
    public static MonoBehaviour Script;

    public static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: dotnet run --project example -- SCRIPT [Type | Child/Type ...]");
            return;
        }
        Load(args[0], args.Skip(1).ToArray());
        string line;
        // Quitting is checked before each read, so once a command's frame calls Application.Quit
        // no further line is read.
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
            Run(line);
    }

    /// <summary>
    /// Creates an object named after the script carrying it and the parts, and fills the script's
    /// public UI, object and sound fields with new objects named after them.
    /// </summary>
    public static MonoBehaviour Load(string script, params string[] parts)
    {
        var type = FindType(script);
        var gameObject = new GameObject(type.Name);
        // In this engine AddComponent calls Awake at once, so Awake sees the public fields still
        // unfilled; Start waits for the first frame, after they are set.
        Script = (MonoBehaviour)gameObject.AddComponent(type);
        foreach (var field in type.GetFields().Where(f => Filled.Contains(f.FieldType)))
        {
            var filler = new GameObject(field.Name);
            field.SetValue(Script, field.FieldType == typeof(GameObject) ? filler : filler.AddComponent(field.FieldType));
        }
        foreach (var part in parts)
        {
            // A part takes one of three forms. "Type" puts a component on the script's own object.
            // "Child/Type" puts one on the direct child of that name, made if it is missing.
            // "Model/" splits to Model and an empty name, so the child is made and nothing is
            // added.
            var names = part.Split('/');
            var target = gameObject;
            if (names.Length == 2)
            {
                var child = gameObject.transform.FindChild(names[0]);
                if (child == null)
                {
                    child = new GameObject(names[0]).transform;
                    child.parent = gameObject.transform;
                }
                target = child.gameObject;
            }
            if (names[^1] != "")
                target.AddComponent(FindType(names[^1]));
        }
        return Script;
    }

    static Type FindType(string name)
    {
        // Types are looked up in the assemblies holding GameObject, TrackableBehaviour and
        // HomeMenuScript, in that order, by short or full name. The first match wins, and First
        // throws when there is none, so an unknown script or part stops the load.
        return new[] { typeof(GameObject), typeof(TrackableBehaviour), typeof(HomeMenuScript) }
            .SelectMany(t => t.Assembly.GetTypes()).First(t => t.Name == name || t.FullName == name);
    }

    public static object Field(string name)
    {
        return Script.GetType().GetField(name)?.GetValue(Script);
    }

    /// <summary>Runs one command; all but pref and show run one frame, whose input it is.</summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so a blank line has no first word and falls to case null,
        // running no frame.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "click":
                // A click needs a Button field whose own object is shown; otherwise a message is
                // printed and no frame runs. Only activeSelf is checked, not the parents.
                if (Field(words[1]) is not Button button)
                    Console.WriteLine(words[1] + " is not a button");
                else if (button.gameObject.activeSelf)
                    Engine.Frame(button.onClick.Invoke);
                else
                    Console.WriteLine(words[1] + " is hidden and can't be clicked");
                break;
            case "call":
                Engine.Frame(() => Call(words[1]));
                break;
            case "key":
                // Enum.Parse throws for a name that is not a KeyCode member; the key is held for
                // this one frame only.
                Engine.Frame(key: Enum.Parse<KeyCode>(words[1]));
                break;
            case "touch":
                Engine.Frame(touch: true);
                break;
            case "track":
                Engine.Frame(() => Script.GetComponent<TrackableBehaviour>().OnTrackerUpdate(Enum.Parse<TrackableBehaviour.Status>(words[1])));
                break;
            case "pref":
                // Takes effect at once without a frame; the value is a single word, as the line is
                // split on spaces.
                PlayerPrefs.SetString(words[1], words[2]);
                break;
            case "wait":
                // Frames run until Time.time passes the mark, so even "wait 0" runs one frame.
                // From time 0, "wait 2.9" runs the 30 frames at 0 to 2.9 and leaves Time.time at
                // 3.
                var until = Time.time + float.Parse(words[1]);
                while (Time.time <= until)
                    Engine.Frame();
                break;
            case "show":
                Show();
                break;
            case null:
                break;
            default:
                Console.WriteLine("commands: click FIELD, call NAME, key NAME, touch, track STATUS, pref KEY VALUE, wait SECONDS, show");
                break;
        }
    }

    static void Call(string name)
    {
        var property = Script.GetType().GetProperty(name, Members);
        // A property is tried first, then a parameterless method; a void method gives null, so
        // nothing is printed for it.
        var result = property != null ? property.GetValue(Script) : Script.GetType().GetMethod(name, Members, Type.EmptyTypes).Invoke(Script, null);
        if (result != null)
            Console.WriteLine(result);
    }

    static void Show()
    {
        var gameObject = Script.gameObject;
        Console.WriteLine(Describe(gameObject));
        foreach (var child in gameObject.transform.children)
            Console.WriteLine("  child " + Describe(child.gameObject));
        foreach (var field in Script.GetType().GetFields().Where(f => Filled.Contains(f.FieldType)))
        {
            var value = field.GetValue(Script);
            var filler = value as GameObject ?? ((Component)value).gameObject;
            Console.WriteLine("  " + field.Name + (filler.activeSelf ? " shown" : " hidden")
                + (value is Slider slider ? " value " + slider.value : "") + (value is AudioSource { isPlaying: true } ? " playing" : ""));
        }
        var animation = Script.GetComponent<Animation>();
        // The implicit bool of Object is a null check, so without an Animation component no clip
        // line is printed.
        if (animation)
            Console.WriteLine("clips playing: " + string.Join(", ", animation.Playing));
        Console.WriteLine("last scene loaded: " + (Engine.LoadedScene ?? "none"));
    }

    static string Describe(GameObject gameObject)
    {
        return gameObject.name + (gameObject.activeSelf ? " shown: " : " hidden: ")
            + string.Join(", ", gameObject.Components.Select(c => c.GetType().Name + (((Behaviour)c).enabled ? " enabled" : " disabled")));
    }
}
