// The host's world: the scenes and prefabs that Unity's editor would hold, built in code, with every
// inspector field wired. Art and sounds are named placeholders. This file has the helpers and the
// Intro and Menu scenes.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class World
{
    public static void Register()
    {
        // Scenes are registered under the names they load by: the host loads "Intro", and the menu
        // buttons' cena is "Map_01".
        Engine.AddScene("Intro", Intro);
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("Map_01", Map01);
        RegisterPrefabs();
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        // The parent is set before the position, so x and y are local to the parent. A child built
        // under an inactive parent stays active itself but is inactive in the hierarchy.
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.transform.localPosition = new Vector3(x, y, 0);
        if (!active) go.SetActive(false);
        return go;
    }

    static T Add<T>(GameObject go, Action<T> set = null) where T : Component
    {
        // The setter runs on the new component before Add returns, so its wiring is in place for
        // every later line of the builder.
        var c = go.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    /// <summary>
    /// Each call makes a new Sprite carrying only a name, so two calls with the same name give
    /// distinct objects. Clip below does the same for audio.
    /// </summary>
    static Sprite Sprite(string name) => new Sprite { name = name };

    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Adds an AudioSource whose clip is the given clip, or null when none is given.
    /// </summary>
    static AudioSource Audio(GameObject go, AudioClip clip = null) => Add<AudioSource>(go, a => a.clip = clip);

    /// <summary>
    /// isTrigger defaults to true. Solid passes false to get a blocking box.
    /// </summary>
    static BoxCollider2D Box(GameObject go, float width, float height, bool trigger = true) =>
        Add<BoxCollider2D>(go, b => { b.size = new Vector2(width, height); b.isTrigger = trigger; });

    /// <summary>
    /// Uses sorting order 0 unless one is given.
    /// </summary>
    static SpriteRenderer Render(GameObject go, string sprite, int order = 0) =>
        Add<SpriteRenderer>(go, r => { r.sprite = Sprite(sprite); r.sortingOrder = order; });

    // A menu label, translated by TranslationManager.
    static GameObject Label(GameObject parent, string name, string key, bool active = true)
    {
        var go = Obj(name, parent, active: active);
        Add<Text>(go);
        Add<TranslatedText>(go, t => t.key = key);
        return go;
    }

    static GameObject Btn(GameObject parent, string name, string key, Func<GameObject, UnityAction> handler)
    {
        // The handler receives the new button object, so it can add scripts to it and return one
        // of their methods. That method is added once as the click listener.
        var go = Label(parent, name, key);
        var button = Add<Button>(go);
        button.onClick.AddListener(handler(go));
        return go;
    }

    /// <summary>
    /// The canvas's HighlightButton receives the canvas's first control in botao.
    /// </summary>
    static void Highlight(GameObject canvas, GameObject first) => Add<HighlightButton>(canvas, h => h.botao = first);

    static void Intro()
    {
        // SaveLoadManager and AudioConfiguration share one object.
        var managers = Obj("SaveLoadManager");
        Add<SaveLoadManager>(managers);
        Add<AudioConfiguration>(managers);
        Add<TranslationManager>(Obj("TextTranslator"));
        Add<TextTranslationManager>(Obj("TextTranslationManager"));
        Add<LevelManager>(Obj("LevelManager"));
        Add<EventSystem>(Obj("EventSystem"));
        Add<JsonFileReader>(Obj("JsonFileReader"));
        // logo2 and the language canvas start hidden, and FadeControler2 on the logo receives
        // both.
        var logo2 = Obj("Logo2", active: false);
        Render(logo2, "logo2");
        var languages = Obj("LanguageCanvas", active: false);
        var translation = Add<TranslationButton>(languages);
        // The language buttons carry plain Text with fixed names and no translation key. Their
        // clicks call TranslationButton's loaders directly.
        foreach (var (name, handler) in new (string, UnityAction)[] { ("Portugues", translation.LoadPortuguese), ("English", translation.LoadEnglish) })
        {
            var button = Obj(name, languages);
            Add<Text>(button, t => t.text = name);
            Add<Button>(button).onClick.AddListener(handler);
        }
        var logo = Obj("Logo");
        Render(logo, "logo1");
        Add<Animator>(logo);
        Add<FadeControler2>(logo, f => { f.logo2 = logo2; f.langCanvas = languages; });
        Add<SceneStart>(Obj("SceneStart"));
    }

    static void Menu()
    {
        Add<EventSystem>(Obj("EventSystem"));
        var music = Obj("MenuMusic");
        // The theme starts playing at once. It is then handed to the button scripts as soundTrack
        // and to the music slider's volume controller.
        var theme = Audio(music, Clip("menuTheme"));
        theme.Play();
        Add<MenuAudioController>(music);

        var main = Obj("MainCanvas");
        var newGame = Obj("NewGameCanvas", active: false);
        var options = Obj("OptionsCanvas", active: false);
        var settings = Obj("SettingsCanvas", active: false);
        var controls = Obj("ControlsCanvas", active: false);
        var about = Obj("AboutCanvas", active: false);
        var credits = Obj("CreditsCanvas", active: false);
        var buttons = Add<Buttons>(Obj("MenuButtons"), b =>
        {
            b.mainCanvas = main;
            b.optionsCanvas = options;
            b.aboutCanvas = about;
            b.creditsCanvas = credits;
            b.controllerCanvas = controls;
            b.settingCanvas = settings;
            b.newGameCanvas = newGame;
        });
        var click = Clip("click");
        // Each call adds an AudioSource and a ButtonFunctions to the given button, with its two
        // canvases, scene Map_01, the click clip and the theme. The canvases are null for buttons
        // that switch none.
        Func<GameObject, GameObject, GameObject, ButtonFunctions> functions = (go, off, on) =>
        {
            Audio(go);
            return Add<ButtonFunctions>(go, f => { f.desativar = off; f.ativar = on; f.cena = "Map_01"; f.som = click; f.soundTrack = theme; });
        };
        // The SpecificButtons factory only sets the canvas to hide and the canvas to show.
        Func<GameObject, GameObject, GameObject, SpecificButtons> specific = (go, off, on) =>
            Add<SpecificButtons>(go, s => { s.toDeactivate = off; s.toActivate = on; });

        // TipPanel is a child of MainCanvas. CloseTip hands the panel itself to Deactivate.
        var tip = Obj("TipPanel", main);
        Label(tip, "TipText", "menu_tip");
        Btn(tip, "CloseTip", "close", g => functions(g, tip, null).Deactivate);
        Add<CanvasManager>(Label(main, "LoadingPanel", "loading"));
        // first holds each canvas's first button for Highlight and is reused for every canvas.
        var first = Btn(main, "NewGame", "new_game", g => functions(g, main, newGame).CanvasChanger);
        Btn(main, "Continue", "continue", g => functions(g, null, null).LoadGameButton);
        Btn(main, "Options", "options", g => buttons.CanvasChanger);
        Btn(main, "Exit", "exit", g => buttons.ExitGame);
        Highlight(main, first);

        Label(newGame, "NewGameQuestion", "new_game_question");
        first = Btn(newGame, "Yes", "yes", g =>
        {
            Audio(g);
            return Add<NewGameButton>(g, n => { n.cena = "Map_01"; n.som = click; n.soundTrack = theme; }).NewGameButtonFunction;
        });
        Btn(newGame, "No", "no", g => specific(g, newGame, main).CanvasChanger);
        Highlight(newGame, first);

        first = Btn(options, "Settings", "settings", g => functions(g, options, settings).CanvasChanger);
        Btn(options, "Controls", "controls", g => specific(g, options, controls).CanvasChanger);
        Btn(options, "About", "about", g => functions(g, options, about).CanvasChanger);
        Btn(options, "Credits", "credits", g => specific(g, options, credits).CanvasChanger);
        Btn(options, "Quit", "quit", g => functions(g, null, null).Quit);
        Btn(options, "Back", "back", g => specific(g, options, main).CanvasChanger);
        Highlight(options, first);

        // In settings, the first highlighted control is the music slider's object.
        first = VolumeSliders(settings, theme).music.gameObject;
        Btn(settings, "SettingsBack", "back", g => functions(g, settings, options).CanvasChanger);
        Highlight(settings, first);

        // MenuController gets childNumber 2. The keyboard page starts active and the joystick page
        // hidden, and NextPage lives inside the keyboard page.
        var pages = Add<MenuController>(controls, m => m.childNumber = 2);
        Label(controls, "ControlsTitle", "controls");
        var keyboard = Label(controls, "KeyboardPage", "controls_keyboard");
        Label(controls, "JoystickPage", "controls_joystick", false);
        // Btn returns the button object, which goes straight to Highlight.
        Highlight(controls, Btn(keyboard, "NextPage", "next_page", g => pages.CanvasChanger));

        Label(about, "AboutText", "about_text");
        Highlight(about, Btn(about, "PlayNow", "play", g => functions(g, null, null).Button_Start));

        Label(credits, "CreditsText", "credits_text");
        Highlight(credits, Btn(credits, "StartGame", "play", g => buttons.Bt_Start));
    }

    // The music slider sets the soundtrack's volume, the effects slider the effects'; both save
    // AudioConfig.json.
    static (Slider music, Slider effects) VolumeSliders(GameObject canvas, AudioSource soundtrack)
    {
        // Each slider follows its label, and all four are children of canvas.
        Label(canvas, "MusicLabel", "music");
        var music = Obj("MusicSlider", canvas);
        var musicSlider = Add<Slider>(music);
        var volume = Add<AudioVolumeController>(music, v => v.sauce = soundtrack);
        // The listener ignores the new value v and calls the controller, which holds the
        // soundtrack as sauce.
        musicSlider.onValueChanged.AddListener(v => volume.ChangeVolume());
        Label(canvas, "EffectsLabel", "effects");
        var effects = Obj("EffectsSlider", canvas);
        var effectsSlider = Add<Slider>(effects);
        // The effects controller is given its own slider in mySlider.
        var effectsVolume = Add<EffectsVolumeController>(effects, v => v.mySlider = effectsSlider);
        effectsSlider.onValueChanged.AddListener(v => effectsVolume.ChangeEffectsVolume());
        return (musicSlider, effectsSlider);
    }
}
