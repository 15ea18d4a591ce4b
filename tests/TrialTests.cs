/*
 * These tests play the game end to end through Play's command helpers, as a player would. Each
 * test starts a fresh session in a new temporary folder with Run and NewGame or Continue, and
 * carries it on with More, which needs a prior Run. The tests then check scene objects, the
 * player's position, sprites and the JSON files the game writes into that folder. The routes build
 * on one another and must be chained in order, because each one starts where the one before it
 * ends: NewGame, ToFirstTrial, ToSecondTrial, then ToThirdChallenge.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class TrialTests
{
    // From a new game: up through the warper into Salao, to (705, 4685).
    static readonly string[] ToSalao = Path(Walk("Horizontal", 1, 100), Walk("Vertical", 1, 60), Cmd("frames 70"), Walk("Vertical", 1, 30));

    // From there: right at TrialWall and the trial gate behind it.
    static readonly string[] AtTheGate = Path(Walk("Horizontal", 1, 120), Cmd("frames 70"));

    // From a new game: the book sets objective 2; in Salao, in and out of the door's trigger hides
    // TrialWall; then through the trial gate into the first trial.
    static readonly string[] ToFirstTrial = Path(Walk("Horizontal", 1, 120), Walk("Vertical", -1, 60), Cmd("button Action"), Walk("Vertical", 1, 60),
        Walk("Horizontal", -1, 120), ToSalao, Walk("Horizontal", 1, 60), Walk("Horizontal", -1, 60), AtTheGate);

    // From the first trial's arrival point: the lever, the altar and the passage into the second trial.
    static readonly string[] ToSecondTrial = Walk("Vertical", 1, 60).Concat(Cmd("button Action", "button Cancel"))
        .Concat(Walk("Vertical", 1, 120)).Concat(Cmd("button Action")).Concat(Walk("Vertical", 1, 120)).ToArray();

    // From the right plates' first: the zigzag over the other five in their order.
    static readonly string[] Zigzag = Path(Walk("Horizontal", 1, 40), Walk("Vertical", 1, 40), Walk("Horizontal", -1, 40), Walk("Vertical", 1, 40), Walk("Horizontal", 1, 40));

    // From the second trial's arrival: both plate puzzles, then up past Barrier2 to initialStatue.
    static readonly string[] ToThirdChallenge = Path(Walk("Horizontal", 1, 90), Walk("Horizontal", -1, 60), Walk("Horizontal", 1, 150),
        Walk("Horizontal", -1, 200), Walk("Vertical", 1, 60), Zigzag, Walk("Horizontal", -1, 20), Walk("Vertical", 1, 240));

    // From initialStatue: the walk to each step of the chain in its turn, each taken with Action.
    static readonly string[][] ThirdSteps =
    {
        Cmd(), Walk("Horizontal", -1, 40), Walk("Horizontal", -1, 40), Walk("Vertical", 1, 40), Walk("Horizontal", 1, 40), Walk("Horizontal", 1, 40),
        Walk("Horizontal", 1, 40), Walk("Horizontal", 1, 40), Walk("Vertical", -1, 40), Walk("Vertical", 1, 80), Walk("Horizontal", -1, 40), Walk("Horizontal", -1, 40),
        Walk("Horizontal", -1, 40), Walk("Horizontal", -1, 40), Path(Walk("Horizontal", 1, 120), Walk("Vertical", -1, 80))
    };

    /// <summary>
    /// Reads the sprite of a named plate, so that a test can compare its name with plate_up or
    /// plate_down.
    /// </summary>
    static Sprite PlateSprite(string name) => Find(name).GetComponent<SpriteRenderer>().sprite;

    [Fact]
    public void TrialWallKeepsTheTrialsClosedUntilObjectiveTwo()
    {
        // ToSalao ends at x 705. AtTheGate walks right for 120 frames but leaves the player at
        // 775, still in Salao, so TrialWall stops the player before objective two.
        Run(Folder(), NewGame, ToSalao, AtTheGate);
        Assert.NotNull(Find("Salao(Clone)"));
        Assert.Null(Find("Primeira Prova(Clone)"));
        Assert.Equal(new Vector3(775, 4685, 0), Player);

        // This second route comes from a different side and reaches Corredor Leste, but the first
        // trial still does not load.
        Run(Folder(), NewGame, Walk("Horizontal", 1, 195), Walk("Vertical", 1, 270), Walk("Horizontal", 1, 30), Cmd("frames 70"));
        Assert.NotNull(Find("Corredor Leste(Clone)"));
        Assert.Null(Find("Primeira Prova(Clone)"));
        Assert.Equal(new Vector3(800, 4595, 0), Player);

        // ToFirstTrial reads the book for objective two and crosses the door's trigger both ways
        // first, so the same gate now leads into the first trial and unloads Salao.
        Run(Folder(), NewGame, ToFirstTrial);
        Assert.NotNull(Find("Primeira Prova(Clone)"));
        Assert.Null(Find("Salao(Clone)"));
    }

    [Fact]
    public void TheFirstTrialOpensTheWayToTheSecond()
    {
        var folder = Folder();
        Run(folder, NewGame, ToFirstTrial);
        Assert.NotNull(Find("Primeira Prova(Clone)"));
        Assert.Equal(new Vector3(1125, 4715, 0), Player);
        // Entering the map writes Save.json in the session folder, with the new map as currentMap.
        Assert.Contains("\"currentMap\":\"Primeira Prova\"", File(folder, "Save.json"));
        Assert.NotNull(Find("HintPaper"));

        // Walking up for 120 frames from y 4715 ends at 4795, which is where the blocked way stops
        // the player.
        More(Walk("Vertical", 1, 120));
        Assert.Equal(new Vector3(1125, 4795, 0), Player);
        // Action at the lever removes Chains, Cage and Barrier1 together and shows DoorPaper.
        More(Walk("Vertical", -1, 20), Cmd("button Action"));
        Assert.Null(Find("Chains"));
        Assert.Null(Find("Cage"));
        Assert.Null(Find("Barrier1"));
        Assert.NotNull(Find("DoorPaper"));
        // Clicking OpenDoor on the paper removes both the wall and the paper.
        More(Cmd("click OpenDoor"));
        Assert.Null(Find("FirstTrialWall"));
        Assert.Null(Find("DoorPaper"));

        // This repeats the altar and passage part of ToSecondTrial from the lever's spot.
        More(Walk("Vertical", 1, 120), Cmd("button Action"), Walk("Vertical", 1, 120));
        Assert.NotNull(Find("Segunda Prova(Clone)"));
        Assert.Null(Find("Primeira Prova(Clone)"));
    }

    [Fact]
    public void PaperCanvasesCloseOnCancelAndTheFirstTrialSetsObjectiveThree()
    {
        var folder = Folder();
        // This time the paper is closed with Cancel instead of OpenDoor.
        Run(folder, NewGame, ToFirstTrial, Walk("Vertical", 1, 60), Cmd("button Action", "button Cancel"));
        Assert.Null(Find("HintPaper"));
        Assert.Null(Find("DoorPaper"));
        Assert.Null(Find("FirstTrialWall"));

        More(Walk("Vertical", -1, 60), Walk("Horizontal", 1, 60));
        // Walking right from the arrival point writes objective three and shows its marker.
        Assert.Equal("{\"objectiveNumber\":3}", File(folder, "objective.json"));
        Assert.NotNull(Find("Objective3"));
        // The file is overwritten by hand, so the next check shows that crossing the same spot
        // again in this session does not write objective three a second time.
        System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "objective.json"), "{\"objectiveNumber\":1}");
        More(Walk("Horizontal", -1, 30), Walk("Horizontal", 1, 30));
        Assert.Equal("{\"objectiveNumber\":1}", File(folder, "objective.json"));
    }

    [Fact]
    public void ThePlatePuzzlesPressedInTheirOrderOpenTheirDoors()
    {
        // Walking right for 90 frames presses the left plates in a set order. Plates already
        // passed stay down with a green sign, and LeftDoor is not found until all six are done.
        Run(Folder(), NewGame, ToFirstTrial, ToSecondTrial, Walk("Horizontal", 1, 90));
        Assert.Equal("plate_up", PlateSprite("LeftPlate5").name);
        Assert.Equal("plate_up", PlateSprite("LeftPlate4").name);
        Assert.Equal("plate_down", PlateSprite("LeftPlate3").name);
        Assert.Equal("sign_green", Find("LeftPlate3").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name);
        Assert.Null(Find("LeftDoor"));

        // After going back and forward over the rest, LeftDoor appears with its rock sound and all
        // six signs, LeftPlate0 to LeftPlate5, are green.
        More(Walk("Horizontal", -1, 60), Walk("Horizontal", 1, 150));
        Assert.NotNull(Find("LeftDoor"));
        Assert.Equal("rock", Find("LeftDoor").GetComponent<AudioSource>().lastOneShot.name);
        Assert.All(Enumerable.Range(0, 6), i => Assert.Equal("sign_green", Find("LeftPlate" + i).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name));

        // On the right puzzle only the first plate is down after this walk.
        More(Walk("Horizontal", -1, 200), Walk("Vertical", 1, 140));
        Assert.Equal("plate_down", PlateSprite("RightPlate0").name);
        Assert.Equal("plate_up", PlateSprite("RightPlate1").name);
        Assert.Null(Find("RightDoor"));
        // Zigzag starts at the first right plate and presses the other five in order. Solving them
        // shows RightDoor and removes Barrier2.
        More(Walk("Vertical", -1, 80), Zigzag);
        Assert.NotNull(Find("RightDoor"));
        Assert.Null(Find("Barrier2"));
        Assert.Equal("rock", Find("RightDoor").GetComponent<AudioSource>().lastOneShot.name);
        More(Walk("Horizontal", -1, 20), Walk("Vertical", 1, 190));
        Assert.NotNull(Find("Terceiro Desafio(Clone)"));
    }

    [Fact]
    public void TheShelfSlidesOnActionAndStaysMovedAfterContinue()
    {
        var folder = Folder();
        // Action at the switch beside the arrival point starts the shelf sliding. After 240 frames
        // it has passed x 72215, and Item01pos.json records hasMoved.
        Run(folder, NewGame, ToFirstTrial, ToSecondTrial, Walk("Horizontal", -1, 60), Cmd("button Action", "frames 240"));
        Assert.True(Find("Shelf").transform.localPosition.x > 72215);
        Assert.Equal("shelf", Find("ShelfSwitch").GetComponent<AudioSource>().lastOneShot.name);
        Assert.Contains("\"hasMoved\":true", File(folder, "Item01pos.json"));

        // Continue reuses the same folder and its saved files, then replays ToSecondTrial. The
        // restored shelf is found at x 72215 at once.
        Run(folder, Continue, ToSecondTrial, Cmd("frames 2"));
        Assert.Equal(72215, Find("Shelf").transform.localPosition.x);
    }

    [Fact]
    public void TheThirdChallengeChainEndsWithTheDoorShown()
    {
        // ToThirdChallenge ends at initialStatue, where the chain of ThirdSteps begins.
        Run(Folder(), NewGame, ToFirstTrial, ToSecondTrial, ToThirdChallenge);
        Assert.NotNull(Find("initialStatue"));
        // There are 15 steps. Step 0 is Action at initialStatue itself with no walk. FinalGate
        // must stay hidden before every step, and it appears only after the last one.
        for (int i = 0; i < ThirdSteps.Length; i++)
        {
            Assert.Null(Find("FinalGate"));
            More(ThirdSteps[i], Cmd("button Action"));
            // Step 1 removes vasoVazioTrigger and step 7 removes arvoreViva, partway through the
            // chain.
            if (i == 1) Assert.Null(Find("vasoVazioTrigger"));
            if (i == 7) Assert.Null(Find("arvoreViva"));
        }
        Assert.NotNull(Find("FinalGate"));
        Assert.Null(Find("well"));
        Assert.Null(Find("vasoVazio"));
    }

    [Fact]
    public void TheFinalWarpStopsThePlayerSavesAndShowsTheFinalText()
    {
        var folder = Folder();
        // Before the chain is done, walking far up does not reach Final.
        Run(folder, NewGame, ToFirstTrial, ToSecondTrial, ToThirdChallenge, Walk("Vertical", 1, 300));
        Assert.NotNull(Find("Terceiro Desafio(Clone)"));
        Assert.Null(Find("Final(Clone)"));
        // Walking back down returns the player to initialStatue, so that ThirdSteps lines up
        // again.
        More(Walk("Vertical", -1, 205));
        foreach (var step in ThirdSteps) More(step, Cmd("button Action"));
        // The 70 idle frames give the warp time to load Final, as with the other warpers.
        More(Walk("Horizontal", -1, 40), Walk("Vertical", 1, 100), Cmd("frames 70"));
        Assert.NotNull(Find("Final(Clone)"));
        Assert.Null(Find("Terceiro Desafio(Clone)"));
        // On arrival the player is placed at (1125, 5705) with movement disabled, and that
        // position and map are saved.
        Assert.Equal(new Vector3(1125, 5705, 0), Player);
        Assert.False(Find("Player(Clone)").GetComponent<PlayerMovement>().enabled);
        Assert.Contains("\"posX\":1125,\"posY\":5705,\"currentMap\":\"Final\"", File(folder, "Save.json"));
        Assert.Equal("You found the way out. The end.", Text("FinalTextLine"));

        // Input no longer moves the player once on Final.
        More(Walk("Vertical", 1, 30));
        Assert.Equal(new Vector3(1125, 5705, 0), Player);
        More(Cmd("click ReturnToMenu"));
        Assert.Equal("Menu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TiledTilesShowInTheirSliceAndTakeTheirInitialOpacity()
    {
        Run(Folder(), NewGame);
        // ShadowLayer's material starts at the layer's 0.5 opacity.
        Assert.Equal(0.5f, Find("ShadowLayer").GetComponent<MeshRenderer>().material.GetColor("_Color").a);
        var frames = Enumerable.Range(0, 3).Select(i => Find("WaterFrame" + i).GetComponent<MeshRenderer>()).ToArray();
        // Exactly one of the three water frames is shown at a time. Every 30 frames the next one
        // in turn takes over, wrapping around, so if frame 2 is shown, frame 0 is shown next.
        int shown = System.Array.FindIndex(frames, f => f.enabled);
        for (int step = 0; step < 3; step++)
        {
            More(Cmd("frames 30"));
            Assert.Single(frames, f => f.enabled);
            Assert.True(frames[(shown + 1) % 3].enabled);
            shown = (shown + 1) % 3;
        }
    }

    [Fact]
    public void AnImportMarkerLeftInASceneLogsAnError()
    {
        // Reset clears earlier scenes, and the log is sent to a writer so that the message can be
        // read.
        Engine.Reset();
        var output = new StringWriter();
        Debug.output = output;
        // The scene holds an object that still carries an ImportBehaviour for castle.tmx. One Step
        // after loading, the error naming that file and the object castle is logged.
        Engine.AddScene("Imported", () => new GameObject("castle").AddComponent<Tiled2Unity.ImportBehaviour>().ImportName = "castle.tmx");
        Engine.LoadScene("Imported");
        Engine.Step();
        Assert.Contains("ERROR: ImportBehaviour castle.tmx left in scene after importing. Check if import was successful and remove this object from scene castle", output.ToString());
    }
}
