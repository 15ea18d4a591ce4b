// The host's world, continued: the game scene Map_01 and the prefabs that it instantiates (player,
// item buttons, papers, initial and final texts). The maps themselves are in Maps.cs.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class World
{
    /// <summary>
    /// Handed to PlayerMovement.speed when the Player prefab is built in RegisterPrefabs.
    /// </summary>
    public const float PlayerSpeed = 60;

    // Scene objects that the maps' scripts read, as a level designer would drag them in.
    static Slider musicSlider, effectsSlider;
    /// <summary>
    /// Map01 sets these static fields, and the map and paper prefab builders read them. A builder
    /// that runs before Map01 has set them finds null, because static fields start null.
    /// </summary>
    static GameObject wayTriangle, checkpointCanvas;

    // A dialogue text, translated by TextTranslationManager.
    static GameObject Line(GameObject parent, string name, string key, bool typed = false)
    {
        // Every line gets a Text. The typed flag picks which script holds the key: TextController
        // takes it in key, and TranslatedTextBox takes it in keyText1.
        var go = Obj(name, parent);
        Add<Text>(go);
        if (typed) Add<TextController>(go, t => t.key = key);
        else Add<TranslatedTextBox>(go, t => t.keyText1 = key);
        return go;
    }

    /// <summary>
    /// AddListener takes a UnityAction, and a System.Action does not convert to one, so the handler
    /// is wrapped in a lambda. Each call adds one more InteractableObject to go.
    /// </summary>
    static void OnAction(GameObject go, Action handler) => Add<InteractableObject>(go).myUnityEvent.AddListener(() => handler());

    static void Map01()
    {
        Add<EventSystem>(Obj("EventSystem"));
        Add<NewGameManager>(Obj("NewGameManager"), n =>
        {
            // Resources.Load returns an Object, hence the casts. These keys must match the names
            // registered in RegisterPrefabs.
            n.playerPrefab = (GameObject)Resources.Load("Player");
            n.InitialText = (GameObject)Resources.Load("InitialText");
        });
        Add<ItemLoader>(Obj("ItemLoader"), loader =>
        {
            // Makes ten items with IDs 1 to 10, each with an empty path and save entry at the same
            // index. The three lists stay parallel, with ten entries each, matching the ten item
            // and paper prefabs registered below.
            for (int i = 1; i <= 10; i++)
            {
                loader.myItem.Add(new Item { itemID = i });
                loader.itemPath.Add("");
                loader.toSave.Add("");
            }
        });

        // The whole pause menu hangs under this inactive, tagged root. The options and controls
        // canvases are also built inactive, so activating the root shows only PauseCanvas among
        // them.
        var pauseObject = Obj("PauseObject", active: false);
        pauseObject.tag = "PauseObject";
        var pauseCanvas = Obj("PauseCanvas", pauseObject);
        var pauseOptions = Obj("PauseOptionsCanvas", pauseObject, active: false);
        var pauseControls = Obj("PauseControlsCanvas", pauseObject, active: false);
        var soundtrack = Obj("Soundtrack");
        var music = Audio(soundtrack);
        (musicSlider, effectsSlider) = VolumeSliders(pauseOptions, music);
        musicSlider.value = 0.5f;
        effectsSlider.value = 0.7f;
        Add<SoundtrackManager>(soundtrack, s =>
        {
            s.musicSlider = musicSlider;
            s.villageMusic = Clip("village");
            s.castleMusic = Clip("castle");
            s.mountainMusic = Clip("mountain");
            s.caveMusic = Clip("cave");
            s.chantryMusic = Clip("chantry");
        });

        var fader = Obj("Fader");
        fader.tag = "Fader";
        // Order 100 is above every other sorting order used in these builders (0 to 20), so the
        // fader draws over the map.
        Render(fader, "black", 100);
        var fade = Add<Animator>(fader);
        // Both fade clips get an AnimationComplete event at 0.5.
        fade.AddEvent("FadeIn", 0.5f, "AnimationComplete");
        fade.AddEvent("FadeOut", 0.5f, "AnimationComplete");
        Add<FadeScript>(fader);
        Add<CameraFollower>(Obj("Main Camera"));
        // Both start hidden. They are stored statically so the warpers and the arrow trigger can
        // be handed them.
        checkpointCanvas = Obj("CheckpointCanvas", active: false);
        Label(checkpointCanvas, "CheckpointText", "checkpoint");
        wayTriangle = Obj("WayTriangle", active: false);
        Render(wayTriangle, "triangle", 20);
        Add<WayTriangle>(wayTriangle);

        // Each Btn factory receives the new button object and returns the method its click calls.
        // The two SpecificButtons factories swap PauseCanvas for the options or the controls
        // canvas.
        Btn(pauseCanvas, "Resume", "resume", g => Add<ResumeButton>(g).Resume);
        Btn(pauseCanvas, "PauseOptions", "options", g => Add<SpecificButtons>(g, s => { s.toDeactivate = pauseCanvas; s.toActivate = pauseOptions; }).CanvasChanger);
        Btn(pauseCanvas, "PauseControls", "controls", g => Add<SpecificButtons>(g, s => { s.toDeactivate = pauseCanvas; s.toActivate = pauseControls; }).CanvasChanger);
        Label(pauseControls, "PauseControlsText", "controls_keyboard");

        var inventory = Obj("Inventory");
        var inventoryCanvas = Obj("InventoryCanvas", inventory, active: false);
        Label(inventoryCanvas, "InventoryTitle", "inventory");
        var slots = Obj("SlotPanel", inventoryCanvas);
        Add<InventoryManager>(inventory, m =>
        {
            m.slotPanel = slots;
            // Ten null slots, one for each item ID.
            for (int i = 0; i < 10; i++) m.itens.Add(null);
        });
        Add<PauseController>(Obj("PauseController"), p =>
        {
            p.pauseObject = pauseObject;
            p.pauseCanvas = pauseCanvas;
            p.optionsCanvas = pauseOptions;
            p.controlsCanvas = pauseControls;
            p.inventoryCanvas = inventoryCanvas;
        });
        // BagButton and CloseInventory call methods on this one shared AlternativeButtons, so
        // their factories ignore the button object they receive.
        var alternative = Add<AlternativeButtons>(Obj("AlternativeButtons"), a => { a.inventoryCanvas = inventoryCanvas; a.pauseCanvas = pauseObject; });
        Btn(pauseCanvas, "BagButton", "inventory", g => alternative.Activator);
        Btn(inventoryCanvas, "CloseInventory", "close", g => alternative.DeActivator);

        var objectives = Obj("ObjectiveCanvas");
        Add<ObjectiveManager>(objectives, o =>
        {
            // The labels objective_0 to objective_3 enter textos in that order, so index i holds
            // objective i.
            for (int i = 0; i < 4; i++) o.textos.Add(Label(objectives, "Objective" + i, "objective_" + i));
        });
        Add<FPSCounter>(Obj("FPSCounter"));
        // Runs last because each warper copies checkpointCanvas, which must already be set above.
        Warpers();
    }

    static void RegisterPrefabs()
    {
        // The player gets a 10x10 box that is not a trigger, so solid walls stop it. It draws at
        // order 12, above the map sprites at 11.
        Resources.Add("Player", Engine.Prefab("Player", p =>
        {
            p.tag = "Player";
            Box(p, 10, 10, false);
            Add<Rigidbody2D>(p);
            Add<Animator>(p);
            Render(p, "player_down", 12);
            Add<PlayerMovement>(p, m => m.speed = PlayerSpeed);
            Add<PlayerActionController>(p);
        }));
        Resources.Add("InitialText", Engine.Prefab("InitialText", c =>
        {
            Line(c, "InitialTextLine", "initial_text");
            var canvas = Add<InitialCanvas>(c);
            // The OK button calls DestroyCanvas on the InitialCanvas added just before it on the
            // same prefab root.
            Btn(c, "InitialOk", "ok", g => canvas.DestroyCanvas);
        }));
        Resources.Add("FinalText", Engine.Prefab("FinalText", c =>
        {
            Line(c, "FinalTextLine", "final_text");
            var canvas = Add<FinalCanvas>(c);
            Btn(c, "ReturnToMenu", "main_menu", g => canvas.ReturnToMain);
        }));
        // For i = 3 this registers "Items/item3" and "PaperItems/paper3". The item button's
        // paperName ("paper3") ties the button to its paper.
        for (int i = 1; i <= 10; i++)
        {
            // paper and item are declared inside the loop, so each builder lambda captures its own
            // pair whenever it runs, unlike the loop variable i, which all iterations share.
            string paper = "paper" + i, item = "item" + i;
            Resources.Add("Items/" + item, Engine.Prefab(item, b =>
            {
                Render(b, item);
                var button = Add<InventoryItemButton>(b, x => x.paperName = paper);
                // The click calls CanvasInstantiator on the InventoryItemButton that sits on the
                // same object.
                Add<Button>(b).onClick.AddListener(button.CanvasInstantiator);
            }));
            Resources.Add("PaperItems/" + paper, Engine.Prefab(paper, c =>
            {
                c.tag = "PaperCanvas";
                Line(c, "PaperText", paper);
                Audio(c);
                Add<PageSound>(c, s =>
                {
                    s.pageSound1 = Clip("page1");
                    s.pageSound2 = Clip("page2");
                    s.pageSound3 = Clip("page3");
                    // effectsSlider is read when this builder runs, so a paper gets whichever
                    // slider Map01 stored last.
                    s.effectsSlider = effectsSlider;
                });
                var canvas = Add<InventoryCanvas>(c, x => x.canvas = c);
                Btn(c, "ClosePaper", "close", g => canvas.CloseCanvas);
            }));
        }
        Resources.Add("Characters/guard", Sprite("guard_down"), Sprite("guard_up"));
        // Registers the map prefabs alongside the others.
        Maps();
    }
}
