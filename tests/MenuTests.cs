/*
 * Drives the main menu through scripted runs: picking a language, the translation fallback for
 * unknown keys, opening and leaving the menu canvases with Escape or Cancel, the volume sliders
 * and their saved values, and starting a new game with the files it writes. Each test starts with
 * Run and, like the game tests, reuses one folder across runs so that files written in one run are
 * read by the next.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void ChoosingALanguageOpensTheMenuInIt()
    {
        var folder = Folder();
        // With no language chosen yet, the first run shows the language canvas, and the first log
        // line is the default file of item 1.
        var log = Run(folder, Cmd("frames 500", "show"));
        Assert.Contains("LanguageCanvas", log);
        // A run that goes to the menu in the same folder opens it in English.
        Run(folder, ToMenu);
        Assert.Equal("Menu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal("New game", Text("NewGame"));
        Assert.Equal("{\"itemID\":1,\"picked\":false}", log.Split('\n')[0].Trim());

        // Clicking Portugues on the language canvas shows the menu labels in Portuguese.
        Run(folder, Cmd("frames 500", "click Portugues", "frames 2"));
        Assert.Equal("Novo jogo", Text("NewGame"));
    }

    [Fact]
    public void AKeyWithNoEntryShowsDeuRuim()
    {
        Run(Folder(), ToMenu);
        // A translated label added at run time with a key the table lacks shows Deu ruim after one
        // step, and the manager returns the same text for that key.
        var label = Find("MainCanvas").AddComponent<TranslatedText>();
        label.gameObject.AddComponent<UnityEngine.UI.Text>();
        label.key = "no_such_key";
        Engine.Step();
        Assert.Equal("Deu ruim", label.GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("Deu ruim", TextTranslationManager.instance.GetTranslatedValue("no_such_key"));
    }

    [Fact]
    public void MenuCanvasesOpenAndGoBackWithEscapeOrCancel()
    {
        var folder = Folder();
        // Opening the options selects Settings first and hides the main canvas.
        Run(folder, ToMenu, Cmd("click Options"));
        Assert.Null(Find("MainCanvas"));
        Assert.Equal("Settings", EventSystem.current.currentSelectedGameObject.name);

        // Cancel on the settings screen goes back one level, to the options.
        Run(folder, ToMenu, Cmd("click Options", "click Settings", "button Cancel"));
        Assert.NotNull(Find("OptionsCanvas"));
        Assert.Null(Find("SettingsCanvas"));

        Run(folder, ToMenu, Cmd("click Options", "click Controls", "click NextPage"));
        Assert.NotNull(Find("JoystickPage"));
        Assert.Null(Find("KeyboardPage"));

        // Cancel from the controls pages returns to the options, which can then open the controls
        // again without errors.
        var log = Run(folder, ToMenu, Cmd("click Options", "click Controls", "button Cancel"));
        Assert.NotNull(Find("OptionsCanvas"));
        More(Cmd("click Controls"));
        Assert.NotNull(Find("NextPage"));
        Assert.DoesNotContain("ERROR", log);

        // Two Escapes from About lead back to the main canvas without showing the loading panel.
        Run(folder, ToMenu, Cmd("click Options", "click About", "key Escape", "key Escape"));
        Assert.NotNull(Find("MainCanvas"));
        Assert.Null(Find("LoadingPanel"));

        // Exit must not reload the menu scene.
        log = Run(folder, ToMenu, Cmd("click Exit", "show"));
        Assert.DoesNotContain("scene Menu", log);
    }

    [Fact]
    public void SlidersChangeTheMusicAndSaveTheVolumes()
    {
        var folder = Folder();
        Run(folder, ToMenu);
        // The menu writes the default audio file: music 0.5, effects 0.7, track 0.
        Assert.Equal("{\"soundtrackVolume\":0.5,\"effectsVolume\":0.7,\"currentSoundTrack\":0}", File(folder, "AudioConfig.json"));

        // The sliders set the menu music volume and save both values; the next run reads them back
        // into the source and the sliders.
        Run(folder, ToMenu, Cmd("click Options", "click Settings", "slide MusicSlider 0.2", "slide EffectsSlider 0.4"));
        Assert.Equal(0.2f, Find("MenuMusic").GetComponent<AudioSource>().volume);
        Assert.Equal("{\"soundtrackVolume\":0.2,\"effectsVolume\":0.4,\"currentSoundTrack\":0}", File(folder, "AudioConfig.json"));

        Run(folder, ToMenu, Cmd("click Options", "click Settings"));
        Assert.Equal(0.2f, Find("MenuMusic").GetComponent<AudioSource>().volume);
        Assert.Equal(0.2f, Find("MusicSlider").GetComponent<UnityEngine.UI.Slider>().value);
        Assert.Equal(0.4f, Find("EffectsSlider").GetComponent<UnityEngine.UI.Slider>().value);
    }

    [Fact]
    public void NewGameWritesTheSaveFilesAndStartsMap01()
    {
        var folder = Folder();
        Run(folder, NewGame);
        // A new game saves the start position with isnewGame true, resets the objective to 0,
        // selects track 1 and opens Map_01 with the player at (605, 4415).
        Assert.Equal("{\"posX\":605,\"posY\":4415,\"currentMap\":\"Corredor Leste\",\"isnewGame\":true}", File(folder, "Save.json"));
        Assert.Equal("{\"objectiveNumber\":0}", File(folder, "objective.json"));
        Assert.Contains("\"currentSoundTrack\":1", File(folder, "AudioConfig.json"));
        Assert.Equal("Map_01", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.NotNull(Find("Corredor Leste(Clone)"));
        Assert.Equal(new Vector3(605, 4415, 0), Player);
        Assert.NotNull(Find("InitialText(Clone)"));
        // Cancel closes the opening text; all ten item files are written as not picked.
        More(Cmd("button Cancel"));
        Assert.Null(Find("InitialText(Clone)"));
        for (int i = 1; i <= 10; i++) Assert.Equal($"{{\"itemID\":{i},\"picked\":false}}", File(folder, $"item{i}.json"));

        // Refusing the new game, changing the effects volume and then accepting keeps the effects
        // at 0.4 and sets the track to 1.
        Run(folder, ToMenu, Cmd("click NewGame", "click No", "click Options", "click Settings", "slide EffectsSlider 0.4", "click SettingsBack", "click Back", "click NewGame", "click Yes", "frames 2"));
        Assert.Equal("{\"soundtrackVolume\":0.5,\"effectsVolume\":0.4,\"currentSoundTrack\":1}", File(folder, "AudioConfig.json"));
    }
}
