using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    [Fact]
    public void PartButtonsLoadTheirIntros()
    {
        foreach (var (button, scene) in new[] { ("Btn_RAM", "INTRO_RAM"), ("Btn_HDD", "INTRO_HDD"), ("Btn_OD", "INTRO_OD") })
        {
            Engine.Reset();
            var home = new GameObject("HomeMenuScript").AddComponent<HomeMenuScript>();
            foreach (var field in typeof(HomeMenuScript).GetFields())
                field.SetValue(home, field.FieldType == typeof(GameObject) ? new GameObject(field.Name) : new GameObject(field.Name).AddComponent<Button>());
            Engine.Frame();
            Engine.Frame(((Button)typeof(HomeMenuScript).GetField(button).GetValue(home)).onClick.Invoke);
            Assert.Equal(scene, Engine.LoadedScene);
        }
    }
}
