// The host's world, continued: the map prefabs in Resources/Maps and the warpers of Map_01. Maps are
// laid out in world coordinates around the start point (605, 4415); the player walks 60 units a
// second. The warpers that save stand in the scene, not in a map, so that the map they destroy
// does not stop their coroutine before it saves. Solid boxes (walls, and the objects that the
// scripts hide to open a way) stop the player; each map is walled round, so its way on leads
// only through its gates and the warpers and spawners that stand inside its walls.
using System.Collections.Generic;
using UnityEngine;

public static partial class World
{
    /// <summary>
    /// A trigger defaults to a 20x20 box with isTrigger set, so it does not stop the player.
    /// Passing active false builds it hidden.
    /// </summary>
    static GameObject Trigger(string name, GameObject parent, float x, float y, float width = 20, float height = 20, bool active = true)
    {
        var go = Obj(name, parent, x, y, active);
        Box(go, width, height);
        return go;
    }

    /// <summary>
    /// Uses the same box with isTrigger false. It returns go, so calls nest as Solid(Sprited(...)).
    /// </summary>
    static GameObject Solid(GameObject go, float width, float height)
    {
        Box(go, width, height, false);
        return go;
    }

    static GameObject Wall(GameObject map, float x, float y, float width, float height) => Solid(Obj("Wall", map, x, y), width, height);

    // Walls a map round, just outside the rectangle from (left, bottom) to (right, top).
    static void Walls(GameObject map, float left, float bottom, float right, float top)
    {
        // Traced for Salao (665, 4640, 865, 4740): the bottom wall is centred at (765, 4635), 220
        // wide and 10 high. It spans x 655 to 875, covering the corners where the side walls meet
        // it; those side walls run over x 655–665 and 865–875 and y 4640–4740.
        Wall(map, (left + right) / 2, bottom - 5, right - left + 20, 10);
        Wall(map, (left + right) / 2, top + 5, right - left + 20, 10);
        Wall(map, left - 5, (bottom + top) / 2, 10, top - bottom);
        Wall(map, right + 5, (bottom + top) / 2, 10, top - bottom);
    }

    /// <summary>
    /// Builds a hidden sprite at order 11, named after its parent (for example "GuardSymbol").
    /// </summary>
    static GameObject Symbol(GameObject parent) => Sprited(parent.name + "Symbol", parent, "action_symbol", false);

    /// <summary>
    /// Uses sorting order 11, the order that items and props also use. x and y are local to the
    /// parent.
    /// </summary>
    static GameObject Sprited(string name, GameObject parent, string sprite, bool active = true, float x = 0, float y = 0)
    {
        var go = Obj(name, parent, x, y, active);
        Render(go, sprite, 11);
        return go;
    }

    /// <summary>
    /// Each map prefab is keyed "Maps/" plus its name. Its floor sprite is created as its first
    /// child before build adds the rest.
    /// </summary>
    static void Map(string name, System.Action<GameObject> build) => Resources.Add("Maps/" + name, Engine.Prefab(name, m =>
    {
        Sprited(name + " Floor", m, "floor");
        build(m);
    }));

    /// <summary>
    /// Warpers sets this when it builds the scene, and ThirdChallenge reads it and hands it to its
    /// manager.
    /// </summary>
    static GameObject finalGate;

    static void Warpers()
    {
        var warpers = Obj("Warpers");
        // Two 40x10 triggers at x 705 link the corridor and the hall in both directions. WarperA
        // at y 4475 has direction 3 and next map Salao, and WarperB at y 4655 has direction 2 and
        // next map Corredor Leste. Each names the other map as its previous map.
        foreach (var (name, y, direction, next, previous) in new[] { ("WarperA", 4475f, 3, "Salao", "Corredor Leste"), ("WarperB", 4655f, 2, "Corredor Leste", "Salao") })
            Add<Warper>(Trigger(name, warpers, 705, y, 40, 10), w =>
            {
                w.code = 1;
                w.direction = direction;
                w.nextMap = next;
                w.previousMap = previous;
                w.checkpointCanvas = checkpointCanvas;
            });
        // The 10x40 gate at (825, 4685) leads to Primeira Prova. Its posX and posY, (1125, 4715),
        // lie inside that map's walls (x 1055–1205, y 4695–4990).
        Add<AlternativeWarperInstantiator>(Trigger("TrialGate", warpers, 825, 4685, 10, 40), w =>
        {
            w.direction = 1;
            w.nextMap = "Primeira Prova";
            w.previousMap = "Salao";
            w.posX = 1125;
            w.posY = 4715;
            w.checkpointCanvas = checkpointCanvas;
        });
        // FinalGate is the third challenge's door: hidden until its manager shows it.
        finalGate = Trigger("FinalGate", warpers, 1125, 5495, 40, 10, false);
        // Drawn as a door at order 11. Trigger has already built it inactive.
        Render(finalGate, "door", 11);
        // Its target (1125, 5705) lies inside Final's walls, which span x 1085–1165 and y
        // 5680–5760.
        Add<FinalWarper>(finalGate, w =>
        {
            w.direction = 3;
            w.nextMap = "Final";
            w.previousMap = "Terceiro Desafio";
            w.posX = 1125;
            w.posY = 5705;
            w.checkpointCanvas = checkpointCanvas;
            w.finalText = (GameObject)Resources.Load("FinalText");
        });
    }

    static void Maps()
    {
        Map("Corredor Leste", CorredorLeste);
        // TrialGate stands in a pocket whose one way in is TrialWall, with the door's trigger before it.
        Map("Salao", m =>
        {
            // The pocket's walls at y 4720 and y 4650 span x 790–860, and the one at x 860 spans y
            // 4645–4725. TrialWall, 10 wide at x 785 (x 780–790), closes the left side. The door
            // trigger at x 765 stands just outside.
            Walls(m, 665, 4640, 865, 4740);
            Wall(m, 825, 4720, 70, 10);
            Wall(m, 825, 4650, 70, 10);
            Wall(m, 860, 4685, 10, 80);
            var door = Trigger("TrialEntranceDoor", m, 765, 4685, 30, 30);
            var box = Obj("DoorTextBox", door, active: false);
            Line(box, "DoorText", "door_text");
            var entrance = Add<TrialEntranceDoor>(door, d =>
            {
                d.textBox = box;
                d.buttonSprite = Symbol(door);
                // TrialWall is a solid sprite parented to the map, not the door, and the door
                // script receives it as its wall.
                d.wall = Solid(Sprited("TrialWall", m, "wall", x: 785, y: 4685), 10, 80);
            });
            // An interaction with the door calls TextBoxOpener on the TrialEntranceDoor script.
            OnAction(door, entrance.TextBoxOpener);
        });
        Map("Primeira Prova", FirstTrial);
        Map("Segunda Prova", SecondTrial);
        Map("Terceiro Desafio", ThirdChallenge);
        Map("Final", m =>
        {
            Walls(m, 1085, 5680, 1165, 5760);
            Sprited("EndingSign", m, "ending_sign", x: 1125, y: 5735);
        });
    }

    static void CorredorLeste(GameObject m)
    {
        // The corridor's walls enclose x 405–805 and y 4155–4600, which holds the start point
        // (605, 4415).
        Walls(m, 405, 4155, 805, 4600);
        // The guard is a 40x40 trigger with its own Rigidbody2D and Animator. NPCAnimation gets
        // walkTime 1 and waitTime 2.
        var guard = Trigger("Guard", m, 605, 4535, 40, 40);
        Render(guard, "guard_down", 12);
        Add<Rigidbody2D>(guard);
        Add<Animator>(guard);
        Add<NPCAnimation>(guard, n => { n.walkTime = 1; n.waitTime = 2; });
        Add<ReSkinAnimation>(guard, r => r.spriteSheetName = "guard");
        // The text box starts hidden under the guard. It holds the name line, a typed line that
        // TextBox steps through, a hidden next-line triangle, and a close button that deactivates
        // the box.
        var box = Obj("GuardTextBox", guard, active: false);
        Line(box, "GuardName", "guard_name");
        var line = Line(box, "GuardLine", "guard_line", true);
        var triangle = Sprited("NextLineTriangle", box, "next_line", false);
        Add<NextLineTriangle>(triangle);
        Add<TextBox>(box, t => { t.texts.Add(line); t.triangle = triangle; });
        Btn(box, "CloseTextBox", "close", g => Add<SpecificButtons>(g, s => s.canvas = box).CanvasDeactivator);
        // Symbol builds the action symbol hidden, and the activator receives it as its
        // buttonSprite.
        var talk = Add<TextBoxActivator>(guard, t => { t.textBox = box; t.buttonSprite = Symbol(guard); });
        OnAction(guard, talk.TextBoxOpener);

        for (int i = 1; i <= 2; i++)
        {
            // i = 1 places Item1 at (545, 4415), and i = 2 places Item2 at (545, 4355), 60 apart.
            var item = Trigger("Item" + i, m, 545, 4475 - 60 * i);
            Render(item, "item" + i + "_world", 11);
            // For id 1, the pickable gets filePath "item1", the JSON path "item1.json" and ID 1.
            int id = i;
            Add<PickableItem>(item, p =>
            {
                p.filePath = "item" + id;
                p.jsonItemPath = "item" + id + ".json";
                p.ID = id;
                p.interactionSymbol = Symbol(item);
                for (int k = 0; k < 10; k++) p.itens.Add(new Item());
            });
        }
        // A 10x40 zone at x 645, just right of the start x of 605. It sets musicNumberIn 2 with
        // inDir 1 and musicNumberOut 1 with outDir 0.
        Add<MusicChange>(Trigger("MusicZone", m, 645, 4415, 10, 40), z => { z.musicNumberIn = 2; z.musicNumberOut = 1; z.inDir = 1; z.outDir = 0; });
        var door = Trigger("CellarDoor", m, 605, 4355);
        Audio(door);
        Add<DoorSoundEffect>(door, d => { d.doorOpeningClip = Clip("door_open"); d.doorClosingClip = Clip("door_close"); d.effectsSlider = effectsSlider; });
        // The stairs at (605, 4295) give cd_x and cd_y (605, 4175), 20 above the corridor's bottom
        // edge at 4155.
        Add<AlternativeWarper>(Trigger("CellarStairs", m, 605, 4295, 40, 10), w => { w.direction = 2; w.cd_x = 605; w.cd_y = 4175; });
        Add<ObjectiveChanger>(Trigger("ObjectiveStone", m, 665, 4355), o => o.ObjectiveNumber = 1);
        Add<AlternativeObjectiveSetter>(Trigger("ObjectiveBook", m, 725, 4355), o => { o.ObjectiveNumber = 2; o.ctrObjective1 = 3; });
        var wind = Trigger("WindowWind", m, 485, 4475);
        Audio(wind);
        Add<AmbienceSoundPlayer>(wind, a => { a.sound1 = Clip("wind"); a.effectsSlider = effectsSlider; });
        var pillar = Trigger("Pillar", m, 665, 4475);
        Render(pillar, "pillar", 11);
        // The orders 14 and 10 lie on either side of the player's order 12.
        Add<SpriteOrderUpdate>(pillar, s => { s.order1 = 14; s.order2 = 10; });
        var tree = Sprited("Tree", m, "tree", x: 785, y: 4475);
        // TreeBase is a 30x20 trigger 10 below the tree's origin, parented to the tree.
        Add<PositionChecker>(Trigger("TreeBase", tree, 0, -10, 30, 20));
        // ArrowZone hands over the shared wayTriangle, with rotation 180 and the point (485,
        // 4295).
        Add<TriangleTrigger>(Trigger("ArrowZone", m, 485, 4355), t => { t.triangulo = wayTriangle; t.trianguloRotation = 180; t.CX = 485; t.CY = 4295; });
        var water = Obj("Water", m, 425, 4415);
        for (int i = 0; i < 3; i++)
        {
            var frame = Obj("WaterFrame" + i, water);
            Add<MeshRenderer>(frame);
            // Three frames share a 1.5 total. Frame i starts at 0.5 × i, which gives 0, 0.5 and
            // 1.0, and each lasts 0.5.
            Add<Tiled2Unity.TileAnimator>(frame, t => { t.StartTime = 0.5f * i; t.Duration = 0.5f; t.TotalAnimationTime = 1.5f; });
        }
        var shadow = Obj("ShadowLayer", m, 425, 4415);
        Add<MeshRenderer>(shadow, r => r.material = new Material("_Color"));
        // Sets the shadow layer's initial opacity to 0.5.
        Add<Tiled2Unity.TiledInitialShaderProperties>(shadow, t => t.InitialOpacity = 0.5f);
    }

    static void FirstTrial(GameObject m)
    {
        // Walls enclose x 1055–1205 and y 4695–4990. The TrialStart trigger at (1185, 4715)
        // carries objective 3.
        Walls(m, 1055, 4695, 1205, 4990);
        var hint = Obj("HintPaper", m);
        Line(hint, "HintText", "trial1_hint");
        Add<PaperCanvasController>(hint);
        Add<FirstTrialObjectiveChanger>(Trigger("TrialStart", m, 1185, 4715), o => o.ObjectiveNumber = 3);
        // The door starts hidden at (1125, 4835) and holds the door paper as a child.
        var trialDoor = Sprited("TrialDoor", m, "door", false, 1125, 4835);
        // The altar's room: Chains, Barrier1 and Cage close it below, FirstTrialWall within.
        Wall(m, 1075, 4895, 10, 190);
        Wall(m, 1175, 4895, 10, 190);
        Wall(m, 1125, 4985, 110, 10);
        // FirstTrialWall at y 4865 is 90 wide (x 1080–1170), so it spans the room's inside. Both
        // the text canvas manager and the OpenDoor button receive it.
        var wall = Solid(Sprited("FirstTrialWall", m, "wall", x: 1125, y: 4865), 90, 10);
        var paper = Obj("DoorPaper", trialDoor);
        Line(paper, "DoorPaperText", "trial1_door");
        Add<NewTextCanvasManager>(paper, n => n.wall = wall);
        Btn(paper, "OpenDoor", "open_door", g => Add<NewButtons>(g, n => { n.wall = wall; n.PaperCanvas = paper; }).OpenDoor);
        // The lever at (1125, 4775) stands below the row of chains, barrier and cage.
        // ObjectDeactivator receives those three and the hidden door.
        var lever = Trigger("Lever", m, 1125, 4775);
        Add<ObjectDeactivator>(lever, o =>
        {
            o.symbol = Symbol(lever);
            o.objectToDeactivate = Solid(Sprited("Chains", m, "chains", x: 1095, y: 4805), 30, 10);
            o.cage = Solid(Sprited("Cage", m, "cage", x: 1155, y: 4805), 30, 10);
            o.barrier = Solid(Sprited("Barrier1", m, "barrier", x: 1125, y: 4805), 30, 10);
            o.door = trialDoor;
        });
        // The passage starts inactive, so the spawner at (1125, 4955) stays off until the altar's
        // script, which holds the passage as its door, acts on it. The altar at (1125, 4895) lies
        // between FirstTrialWall and the spawner.
        var passage = Obj("SecondTrialPassage", m, active: false);
        Add<MapSpawner>(Trigger("SecondTrialSpawner", passage, 1125, 4955, 40, 10), s => { s.mapName = "Segunda Prova"; s.previousMap = "Primeira Prova(Clone)"; });
        Add<SecondTrialStartingTriggers>(Trigger("Altar", m, 1125, 4895), s => s.door = passage);
    }

    // Left plates stand in a row from x 1305 (plate 0) to 1155 (plate 5). Right plates stand in two
    // columns (x 1105 and 1145) of three rows from y 5075 up, pressed in a zigzag in their order 0, 5,
    // 3, 1, 4, 2, so that no straight line presses them in turn. The spawner to Terceiro Desafio
    // stands in a pocket whose one way in is Barrier2.
    static void SecondTrial(GameObject m)
    {
        Sprite pressed = Sprite("plate_down"), unpressed = Sprite("plate_up"), red = Sprite("sign_red"), green = Sprite("sign_green");
        AudioClip rock = Clip("rock"), down = Clip("plate_down"), up = Clip("plate_up");
        // Walls enclose x 1045–1355 and y 4935–5380. The left plates' row at y 5015 runs toward
        // LeftDoor at x 1335.
        Walls(m, 1045, 4935, 1355, 5380);
        var leftDoor = Sprited("LeftDoor", m, "door", false, 1335, 5015);
        Audio(leftDoor);
        Add<FrontDoorManager>(leftDoor, d => d.rockSound = rock);
        var rightDoor = Sprited("RightDoor", m, "door", false, 1125, 5255);
        Audio(rightDoor);
        // Barrier2 spans x 1105–1145 at y 5285. The pocket walls at x 1100 and 1150 span y
        // 5280–5370, and the top wall spans x 1095–1155. The spawner at local (0, 90) under
        // RightDoor lands at (1125, 5345), inside the pocket.
        var barrier = Solid(Sprited("Barrier2", m, "barrier", x: 1125, y: 5285), 40, 10);
        Wall(m, 1100, 5325, 10, 90);
        Wall(m, 1150, 5325, 10, 90);
        Wall(m, 1125, 5370, 60, 10);
        Add<BackDoorManager>(rightDoor, d => { d.rockSound = rock; d.barrier = barrier; });
        Add<MapSpawner>(Trigger("ThirdChallengeSpawner", rightDoor, 0, 90, 40, 10), s => { s.mapName = "Terceiro Desafio"; s.previousMap = "Segunda Prova(Clone)"; });

        var left = new List<SecondTrialLeftButton>();
        var right = new List<SecondTrialRightButton>();
        // rightOrder[turn] is the plate pressed at that turn. The loop inverts it with IndexOf, so
        // plate 3 gets turn 2.
        int[] rightOrder = { 0, 5, 3, 1, 4, 2 };
        for (int i = 0; i < 6; i++)
        {
            int turn = System.Array.IndexOf(rightOrder, i);
            left.Add(Plate<SecondTrialLeftButton>("LeftPlate" + i, m, 1305 - 30 * i, 5015, unpressed, red));
            // Turns 0 to 5 give (1105, 5075), (1145, 5075), (1145, 5115), (1105, 5115), (1105,
            // 5155) and (1145, 5155). turn / 2 picks the row, and turn % 4 being 0 or 3 picks the
            // left column. Plate 3, at turn 2, therefore sits at (1145, 5115).
            right.Add(Plate<SecondTrialRightButton>("RightPlate" + i, m, turn % 4 == 0 || turn % 4 == 3 ? 1105 : 1145, 5075 + 40 * (turn / 2), unpressed, red));
        }
        // Plate returns the typed script, so sprites and sounds are wired here, after every plate
        // exists.
        foreach (var b in left) { b.pressedButton = pressed; b.unpressedButton = unpressed; b.buttonPressedSound = down; b.buttonUnpressedSound = up; }
        foreach (var b in right) { b.pressedButton = pressed; b.unpressedButton = unpressed; b.buttonPressedSound = down; b.buttonUnpressedSound = up; }
        // Both managers receive these same two list instances, six entries each, one per plate.
        var plates = new List<Sprite> { red, red, red, red, red, red };
        var signs = new List<Sprite> { green, green, green, green, green, green };
        Add<LeftButtonsManager>(Obj("LeftPlates", m), l => { l.buttons = left; l.redPlates = plates; l.greenPlates = signs; l.Door = leftDoor; l.rockSound = rock; });
        Add<RightButtonsManager>(Obj("RightPlates", m), r => { r.buttons = right; r.redPlates = plates; r.greenPlates = signs; r.Door = rightDoor; r.rockSound = rock; });

        // The holder sits 72100 to the left and the shelf 72100 to its right, so the shelf's world
        // position works out to (1065, 5075), 60 above the switch at (1065, 5015).
        var holder = Obj("ShelfHolder", m, 1065 - 72100, 5075);
        var shelf = Sprited("Shelf", holder, "shelf", x: 72100);
        var lever = Trigger("ShelfSwitch", m, 1065, 5015);
        Audio(lever);
        Add<ShelfAnimation>(lever, s => { s.shelf = shelf; s.symbol = Symbol(lever); s.shelfSound = Clip("shelf"); });
    }

    /// <summary>
    /// Each plate is a trigger showing the up sprite, with an AudioSource and a Sign child 10 above
    /// it showing the sign sprite. The script T is added last and returned.
    /// </summary>
    static T Plate<T>(string name, GameObject map, float x, float y, Sprite up, Sprite sign) where T : Component
    {
        var plate = Trigger(name, map, x, y);
        Add<SpriteRenderer>(plate, r => r.sprite = up);
        Audio(plate);
        Add<SpriteRenderer>(Obj("Sign", plate, 0, 10), r => r.sprite = sign);
        return Add<T>(plate);
    }

    // Each step of the third challenge stands on a spot of its own, in a grid of five columns from x
    // 1045 and three rows from y 5395, 40 apart; a prop stands on its trigger's spot. The steps are
    // taken along the rows: initialStatue (1125, 5395), earth and fountain to its left, then the
    // middle row from vasoVazioTrigger (1045, 5435) to lilDragon (1205, 5435) and angel below it (both), then
    // the top row back from arvoreVivaTrigger (1205, 5475) to terrinhaTrigger, and well at (1165, 5395).
    // Then FinalGate, the door to the ending, shows at (1125, 5495).
    static void ThirdChallenge(GameObject m)
    {
        GameObject Step(string name, GameObject parent, bool active, int column, int row)
        {
            // The step is built at local (0, 0) and then moved by world position. It lands on its
            // grid spot whether its parent is the map or a prop already standing there; for
            // example, column 2, row 0 gives (1125, 5395).
            var go = Trigger(name, parent, 0, 0, 30, 30, active);
            go.transform.position = new Vector3(1045 + 40 * column, 5395 + 40 * row, 0);
            Audio(go);
            // The symbol is the step's first child, so GetChild(0) below finds it. The text object
            // is the second child.
            Symbol(go);
            var text = Obj(name + "Text", go, active: false);
            Line(text, name + "Line", "third_" + name);
            // Names ending in "Trigger" get ThirdChalengeActivatableObject with the magic sound.
            // All other steps get ThirdChallengeObject with the chime.
            if (name.EndsWith("Trigger"))
                OnAction(go, Add<ThirdChalengeActivatableObject>(go, a => { a.symbol = go.transform.GetChild(0).gameObject; a.sound = Clip("magic"); a.paperCanvas = text; }).TextBoxOpener);
            else
                OnAction(go, Add<ThirdChallengeObject>(go, o => { o.buttonSprite = go.transform.GetChild(0).gameObject; o.textBox = text; o.clip = Clip("chime"); }).TextBoxOpener);
            return go;
        }
        GameObject Prop(string name, bool active, string trigger, int column, int row)
        {
            // Props draw at order 11 on the grid spot. When a trigger name is given, the step
            // becomes the prop's first child.
            var go = Sprited(name, m, name, active, 1045 + 40 * column, 5395 + 40 * row);
            if (trigger != null) Step(trigger, go, true, column, row);
            return go;
        }
        // Walls enclose x 1025–1225 and y 5325–5605. That holds the grid (x 1045–1205, y
        // 5395–5475) and FinalGate at (1125, 5495).
        Walls(m, 1025, 5325, 1225, 5605);
        var manager = Obj("ThirdChallenge", m);
        Audio(manager);
        Add<ThirdChallengeManager>(manager, t =>
        {
            // Only initialStatue and the vasoVazio prop start active. Prop triggers are built
            // active but sit under hidden props.
            t.initialStatue = Step("initialStatue", m, true, 2, 0);
            t.earth = Step("earth", m, false, 1, 0);
            t.fountain = Step("fountain", m, false, 0, 0);
            t.lilDragon = Step("lilDragon", m, false, 4, 1);
            t.angel = Step("angel", m, false, 4, 0);
            t.well = Step("well", m, false, 3, 0);
            t.bigDragon = Step("bigDragon", m, false, 1, 2);
            t.relogio = Step("relogio", m, false, 2, 1);
            t.relogio2 = Step("relogio2", m, false, 3, 2);
            t.vasoVazio = Prop("vasoVazio", true, null, 0, 1);
            t.vasoCrescido = Prop("vasoCrescido", false, "vasoCrescidoTrigger", 1, 1);
            t.barril = Prop("barril", false, "barrilTrigger", 3, 1);
            t.arvoreViva = Prop("arvoreViva", false, "arvoreVivaTrigger", 4, 2);
            t.arvoreMorta = Prop("arvoreMorta", false, "arvoreMortaTrigger", 2, 2);
            t.terrinhaFinal = Prop("terrinhaFinal", false, "terrinhaTrigger", 0, 2);
            t.door = finalGate;
            t.vasoVazioTrigger = Step("vasoVazioTrigger", m, false, 0, 1);
            // Each prop's trigger is fetched as its first child, the Step that Prop created.
            t.vasoCrescidoTrigger = t.vasoCrescido.transform.GetChild(0).gameObject;
            t.barrilTrigger = t.barril.transform.GetChild(0).gameObject;
            t.arvoreVivaTrigger = t.arvoreViva.transform.GetChild(0).gameObject;
            t.arvoreMortaTrigger = t.arvoreMorta.transform.GetChild(0).gameObject;
            t.terrinhaTrigger = t.terrinhaFinal.transform.GetChild(0).gameObject;
            t.fireSound = Clip("fire");
            t.windSound = Clip("wind");
            t.clockSound = Clip("clock");
            t.diggingSound = Clip("digging");
        });
    }
}
