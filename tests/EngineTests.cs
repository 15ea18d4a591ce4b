/*
 * Checks two game scripts on their own: SaveLoadManager writes a JSON string to a file under
 * Application.persistentDataPath and reads it back, and FadeScript's FadeToBlack coroutine ends
 * only after the Animator's event arrives. Each test resets the static Engine state first, and the
 * assembly runs tests one at a time so that shared state is not touched by two tests at once.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
    [Fact]
    public void SaveLoadManagerWritesThenReadsAFileInPersistentDataPath()
    {
        Engine.Reset();
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        var sm = new GameObject("SaveLoadManager").AddComponent<SaveLoadManager>();

        sm.WriteJsonToExternalResource("Save.json", "{\"posX\":1}");

        Assert.Equal("{\"posX\":1}", sm.LoadJsonAsExternalResource("Save.json"));
        // A file that was never written reads back as null rather than throwing.
        Assert.Null(sm.LoadJsonAsExternalResource("missing.json"));
    }

    [Fact]
    public void FadeToBlackEndsWhenTheAnimatorEventArrives()
    {
        Engine.Reset();
        var fader = new GameObject("Fader");
        fader.AddComponent<Animator>().AddEvent("FadeOut", 0.5f, "AnimationComplete");
        var fade = fader.AddComponent<FadeScript>();
        Engine.Step();

        fade.StartCoroutine(fade.FadeToBlack());
        for (int i = 0; i < 20; i++) Engine.Step();
        Assert.False(fade.fadingComplete);
        for (int i = 0; i < 20; i++) Engine.Step();

        Assert.True(fade.fadingComplete);
        Assert.Equal("FadeOut", fader.GetComponent<Animator>().lastTrigger);
    }
}
