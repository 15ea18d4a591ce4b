/*
 * Plays the game through scripted input and checks the results: walking and facing, sprite
 * sorting, map warps and checkpoint saves, music zones, the pause and inventory menus, item
 * pickups that persist, objectives, NPC dialogue, arrow hints and the FPS label. Each test starts
 * a session with Run, passing a folder, a start path such as NewGame or Continue, and steps built
 * by Walk and Cmd; More adds steps to the session already running and, like Run, returns the log.
 * Passing the same folder to several Run calls carries the JSON save files over, so a Continue run
 * picks up what an earlier run wrote.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class GameTests
{
    /// <summary>
    /// Find gives null for a name with no active object, so this helper is only used on objects the
    /// test expects to exist; a missing name makes the call throw.
    /// </summary>
    static AudioSource Sound(string name) => Find(name).GetComponent<AudioSource>();

    [Fact]
    public void WalkingMovesThePlayerSetsTheFacingAndTheCameraFollows()
    {
        // Thirty steps right take the player from the new-game start x of 605 to 635, and the
        // camera must sit at the same x and y with z at -13.
        Run(Folder(), NewGame, Walk("Horizontal", 1, 30));
        Assert.Equal(1, PlayerMovement.direcao);
        Assert.Equal(new Vector3(635, 4415, 0), Player);
        Assert.Equal(new Vector3(635, 4415, -13), Find("Main Camera").transform.position);
        // The walking flag is read after input has stopped, so it must already be back to false.
        Assert.Equal(false, Find("Player(Clone)").GetComponent<Animator>().parameters["isWalking"]);

        Run(Folder(), NewGame, Walk("Vertical", -1, 10));
        Assert.Equal(2, PlayerMovement.direcao);
        Assert.Equal(-1f, Find("Player(Clone)").GetComponent<Animator>().parameters["input_y"]);
        // Walking left then up is a separate run, so the facing read afterwards comes from that
        // run's steps alone.
        Run(Folder(), NewGame, Walk("Horizontal", -1, 10), Walk("Vertical", 1, 10));
        Assert.Equal(3, PlayerMovement.direcao);
    }

    [Fact]
    public void SpritesSortByThePlayersHeightAndTheNpcIsReskinned()
    {
        var folder = Folder();
        // The two runs differ only in how far the player walks up; the pillar's order goes from 10
        // to 14 between them, so it depends on where the player stands vertically.
        Run(folder, NewGame, Walk("Horizontal", 1, 60), Walk("Vertical", 1, 50));
        Assert.Equal(10, Find("Pillar").GetComponent<SpriteRenderer>().sortingOrder);
        Run(folder, NewGame, Walk("Horizontal", 1, 60), Walk("Vertical", 1, 62));
        Assert.Equal(14, Find("Pillar").GetComponent<SpriteRenderer>().sortingOrder);

        // The tree is checked the same way further right, with orders 11 and 13 for 45 and 63
        // steps up.
        Run(folder, NewGame, Walk("Horizontal", 1, 180), Walk("Vertical", 1, 45));
        Assert.Equal(11, Find("Tree").GetComponent<SpriteRenderer>().sortingOrder);
        Run(folder, NewGame, Walk("Horizontal", 1, 180), Walk("Vertical", 1, 63));
        Assert.Equal(13, Find("Tree").GetComponent<SpriteRenderer>().sortingOrder);

        // The guard's sprite must be one of those loaded from Characters/guard, whichever frame is
        // showing.
        Assert.Contains(Find("Guard").GetComponent<SpriteRenderer>().sprite, Resources.LoadAll<Sprite>("Characters/guard"));
    }

    [Fact]
    public void AWarpInItsDirectionSwapsTheMapsAndSavesTheCheckpoint()
    {
        var folder = Folder();
        // Walking right 100 puts the player at x 705 (605 + 100), in line with the warp; the extra
        // 70 frames let the map swap finish before the checks.
        Run(folder, NewGame, Walk("Horizontal", 1, 100), Walk("Vertical", 1, 60), Cmd("frames 70"));
        Assert.Null(Find("Corredor Leste(Clone)"));
        Assert.NotNull(Find("Salao(Clone)"));
        Assert.Equal(new Vector3(705, 4655, 0), Player);
        // The saved position is the one after the warp, and isnewGame is already false at this
        // checkpoint.
        Assert.Equal("{\"posX\":705,\"posY\":4655,\"currentMap\":\"Salao\",\"isnewGame\":false}", File(folder, "Save.json"));
        Assert.NotNull(Find("CheckpointCanvas"));
        // The checkpoint canvas is only shown for a while and must be gone 110 frames later.
        More(Cmd("frames 110"));
        Assert.Null(Find("CheckpointCanvas"));

        // Continue starts in Salao, so walking up and then down crosses the return warp and lands
        // at y 4475 in the first map.
        Run(folder, Continue, Walk("Vertical", 1, 30), Walk("Vertical", -1, 30), Cmd("frames 70"));
        Assert.NotNull(Find("Corredor Leste(Clone)"));
        Assert.Equal(new Vector3(705, 4475, 0), Player);
    }

    [Fact]
    public void ContinueStartsAtTheSavedPoint()
    {
        var folder = Folder();
        Run(folder, NewGame, Walk("Horizontal", 1, 100), Walk("Vertical", 1, 60), Cmd("frames 70"));
        // Sixty frames give the Continue start time to load the saved map and position before the
        // checks.
        Run(folder, Continue, Cmd("frames 60"));
        Assert.NotNull(Find("Salao(Clone)"));
        Assert.Null(Find("Corredor Leste(Clone)"));
        Assert.Equal(new Vector3(705, 4655, 0), Player);
        // The opening text belongs to a new game only and must not show after Continue.
        Assert.Null(Find("InitialText(Clone)"));
    }

    [Fact]
    public void TheCellarStairsMoveThePlayerWithinTheMapBehindTheFade()
    {
        // Walking down 112 from y 4415 gives 4303, where the stairs start the fade-out while the
        // player has not moved yet.
        Run(Folder(), NewGame, Walk("Vertical", -1, 112), Cmd("frames 20"));
        Assert.Equal("FadeOut", Find("Fader").GetComponent<Animator>().lastTrigger);
        Assert.Equal(new Vector3(605, 4303, 0), Player);
        // Twenty frames later the player has been moved within the same map to y 4175 and the
        // fade-in has begun.
        More(Cmd("frames 20"));
        Assert.Equal(new Vector3(605, 4175, 0), Player);
        Assert.Equal("FadeIn", Find("Fader").GetComponent<Animator>().lastTrigger);
        Assert.NotNull(Find("Corredor Leste(Clone)"));
    }

    [Fact]
    public void AWarpCrossedTheOtherWayDoesNothing()
    {
        var folder = Folder();
        Run(folder, NewGame, Walk("Horizontal", 1, 100));
        // The player is placed past the warp and then walks down through it; 4500 - 50 = 4450
        // shows the move went ahead with no warp.
        Find("Player(Clone)").transform.position = new Vector3(705, 4500, 0);
        More(Walk("Vertical", -1, 50), Cmd("frames 70"));
        Assert.NotNull(Find("Corredor Leste(Clone)"));
        Assert.Equal(new Vector3(705, 4450, 0), Player);
        // The save file still holds the new-game data, so no checkpoint was written.
        Assert.Contains("\"isnewGame\":true", File(folder, "Save.json"));
    }

    [Fact]
    public void MusicZonesSwitchTheTrackAndSaveItAndEffectsPlay()
    {
        var folder = Folder();
        Run(folder, NewGame);
        // A new game starts the castle track playing.
        Assert.Equal("castle", Sound("Soundtrack").clip.name);
        Assert.True(Sound("Soundtrack").isPlaying);
        // The music volume is set to 0.3 from the pause options; walking right 60 then enters the
        // zone that switches to the mountain track.
        More(Cmd("key Escape", "click PauseOptions", "slide MusicSlider 0.3", "key Escape", "click Resume"), Walk("Horizontal", 1, 60));
        Assert.Equal("mountain", Sound("Soundtrack").clip.name);
        Assert.True(Sound("Soundtrack").isPlaying);
        // The stored volumes and the track number 2 come from that slide and zone, with effects
        // still at 0.7, the value in the menu's default file.
        Assert.Equal("{\"soundtrackVolume\":0.3,\"effectsVolume\":0.7,\"currentSoundTrack\":2}", File(folder, "AudioConfig.json"));
        // Walking back left 30 leaves the zone and the castle track returns; the next 30 steps
        // right restore the earlier spot.
        More(Walk("Horizontal", -1, 30));
        Assert.Equal("castle", Sound("Soundtrack").clip.name);
        More(Walk("Horizontal", 1, 30));

        // Back at x 605 and then 50 down, the cellar door plays its clip at the effects volume of
        // 0.7.
        More(Walk("Horizontal", -1, 60), Walk("Vertical", -1, 50));
        Assert.Equal("door_open", Sound("CellarDoor").lastOneShot.name);
        Assert.Equal(0.7f, Sound("CellarDoor").volume);
        // A longer path up, left and up again reaches the window, whose source plays the wind
        // clip.
        More(Walk("Vertical", 1, 50), Walk("Horizontal", -1, 120), Walk("Vertical", 1, 50));
        Assert.Equal("wind", Sound("WindowWind").lastOneShot.name);
    }

    [Fact]
    public void EscapePausesTheGameAndResumeContinues()
    {
        // One frame after Escape the game is paused: timeScale is 0, the pause canvas is up and
        // the soundtrack has stopped.
        Run(Folder(), NewGame, Cmd("key Escape", "frames 1"));
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Find("PauseCanvas"));
        Assert.False(Sound("Soundtrack").isPlaying);
        More(Cmd("click PauseOptions"));
        Assert.NotNull(Find("PauseOptionsCanvas"));
        // Escape inside the options returns to the pause canvas rather than closing the pause.
        More(Cmd("key Escape"));
        Assert.NotNull(Find("PauseCanvas"));
        // Cancel on the controls screen also returns to the pause canvas, and time stays stopped.
        More(Cmd("click PauseControls", "button Cancel"));
        Assert.NotNull(Find("PauseCanvas"));
        Assert.Equal(0, Time.timeScale);
        // The bag opens the inventory from the pause menu; closing it returns to the pause canvas
        // with time still stopped.
        More(Cmd("click BagButton"));
        Assert.NotNull(Find("InventoryCanvas"));
        More(Cmd("click CloseInventory"));
        Assert.Null(Find("InventoryCanvas"));
        Assert.NotNull(Find("PauseCanvas"));
        Assert.Equal(0, Time.timeScale);

        // Resume restores timeScale 1, removes the pause objects and the bag button, and restarts
        // the music; ten steps right then give x 615.
        More(Cmd("click Resume", "frames 1"));
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("PauseObject"));
        Assert.Null(Find("BagButton"));
        Assert.True(Sound("Soundtrack").isPlaying);
        More(Walk("Horizontal", 1, 10));
        Assert.Equal(new Vector3(615, 4415, 0), Player);
        More(Cmd("button Pause", "key I"));
        Assert.Equal(0, Time.timeScale);
        Assert.Null(Find("InventoryCanvas"));
    }

    [Fact]
    public void TheInventoryOpensWithIOrYAndAnItemOpensItsPaper()
    {
        var folder = Folder();
        Run(folder, NewGame, Walk("Horizontal", -1, 60), Cmd("button Action", "key I"));
        Assert.NotNull(Find("InventoryCanvas"));
        Assert.Equal(0, Time.timeScale);
        // Escape while the inventory is open must not bring up the pause menu.
        More(Cmd("key Escape"));
        Assert.Null(Find("PauseObject"));
        More(Cmd("key I"));
        Assert.Null(Find("InventoryCanvas"));
        Assert.Equal(1, Time.timeScale);
        More(Cmd("key I", "click CloseInventory"));
        Assert.Equal(1, Time.timeScale);
        // The Y button opens the inventory too; clicking the item opens its paper, plays a page
        // clip and disables the item's button.
        More(Cmd("button Y", "click item1(Clone)", "frames 1"));
        Assert.Equal("Page 1 of the diary", Text("PaperText"));
        Assert.StartsWith("page", Sound("paper1(Clone)").lastOneShot.name);
        Assert.False(Find("item1(Clone)").GetComponent<Button>().interactable);
        // A second click on the disabled button is refused, and the log says so.
        var log = More(Cmd("click item1(Clone)"));
        Assert.Contains("not interactable", log);
        // Cancel closes the paper and makes the item's button clickable again.
        More(Cmd("button Cancel", "frames 1"));
        Assert.Null(Find("paper1(Clone)"));
        Assert.True(Find("item1(Clone)").GetComponent<Button>().interactable);
    }

    [Fact]
    public void PickedItemsStayInTheInventoryAndOutOfTheMapAfterContinue()
    {
        var folder = Folder();
        Run(folder, NewGame, Walk("Horizontal", -1, 60), Cmd("button Action"));
        // Picking an item writes its own file with picked set to true and removes the map's copy.
        Assert.Equal("{\"itemID\":1,\"picked\":true}", File(folder, "item1.json"));
        Assert.Null(Find("Item1"));
        // The inventory holds the picked item under the slot panel.
        Assert.Equal("SlotPanel", Find("Inventory").GetComponent<InventoryManager>().itens[0].transform.parent.name);
        More(Walk("Vertical", -1, 60), Cmd("button Action"), Walk("Vertical", 1, 60));
        Assert.Equal("item2(Clone)", Find("Inventory").GetComponent<InventoryManager>().itens[1].name);

        // From x 545 (605 - 60), 160 steps right reach x 705, the warp column, so the checkpoint
        // is saved with both items picked.
        More(Walk("Horizontal", 1, 160), Walk("Vertical", 1, 60), Cmd("frames 70"));
        // Continue must rebuild the inventory from the ten item files without logging an error.
        var log = Run(folder, Continue, Cmd("key I"));
        Assert.DoesNotContain("ERROR", log);
        Assert.Equal(10, System.IO.Directory.GetFiles(folder, "item*.json").Length);
        Assert.NotNull(Find("item1(Clone)"));
        Assert.NotNull(Find("item2(Clone)"));
        // Back through the warp, neither picked item may reappear on the first map.
        More(Cmd("key I"), Walk("Vertical", 1, 30), Walk("Vertical", -1, 30), Cmd("frames 70"));
        Assert.NotNull(Find("Corredor Leste(Clone)"));
        Assert.Null(Find("Item1"));
        Assert.Null(Find("Item2"));

        // A new game resets the item file to not picked, puts the item back on the map and empties
        // the inventory.
        Run(folder, NewGame);
        Assert.Equal("{\"itemID\":1,\"picked\":false}", File(folder, "item1.json"));
        Assert.NotNull(Find("Item1"));
        Assert.Null(Find("item1(Clone)"));
    }

    [Fact]
    public void ObjectiveChangersSwitchTheTextAndTheTrialDoorStandsAtObjectiveTwo()
    {
        var folder = Folder();
        Run(folder, NewGame);
        // A new game shows the first objective, and the first changer moves it to 1 and saves it.
        Assert.NotNull(Find("Objective0"));
        More(Walk("Horizontal", 1, 60), Walk("Vertical", -1, 60), Cmd("button Action"));
        Assert.NotNull(Find("Objective1"));
        Assert.Null(Find("Objective0"));
        Assert.Equal("{\"objectiveNumber\":1}", File(folder, "objective.json"));

        // The objective file is overwritten between steps: set to 3, the next changer leaves it at
        // 3; set back to 1, the same changer moves it to 2.
        System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "objective.json"), "{\"objectiveNumber\":3}");
        More(Walk("Horizontal", 1, 60), Cmd("button Action"));
        Assert.Equal("{\"objectiveNumber\":3}", File(folder, "objective.json"));
        System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "objective.json"), "{\"objectiveNumber\":1}");
        More(Cmd("button Action"));
        Assert.NotNull(Find("Objective2"));
        Assert.Equal("{\"objectiveNumber\":2}", File(folder, "objective.json"));

        // The walk and warp reach the trial door, where E shows its text box.
        More(Walk("Vertical", 1, 60), Walk("Horizontal", -1, 20), Walk("Vertical", 1, 60), Cmd("frames 70"));
        More(Walk("Vertical", 1, 30), Walk("Horizontal", 1, 60), Cmd("key E"));
        Assert.NotNull(Find("DoorTextBox"));
        Assert.Equal("The door of the trials opens for those who know the way.", Text("DoorText"));
        // Walking away removes both the trial wall and the text box.
        More(Walk("Horizontal", -1, 30));
        Assert.Null(Find("TrialWall"));
        Assert.Null(Find("DoorTextBox"));

        // In a new game the objective starts at 0, and the trial door is not in Salao.
        Run(folder, NewGame, Walk("Horizontal", 1, 100), Walk("Vertical", 1, 60), Cmd("frames 70"));
        Assert.NotNull(Find("Salao(Clone)"));
        Assert.Null(Find("TrialEntranceDoor"));
    }

    [Fact]
    public void TheNpcTalksWhenEIsPressedBesideIt()
    {
        // E beside the guard starts the dialogue; after 80 frames the line, the speaker's name and
        // the next-line triangle are shown.
        Run(Folder(), NewGame, Walk("Vertical", 1, 110), Cmd("key E", "frames 80"));
        Assert.Equal("No one passes the trials without reading the old book.", Text("GuardLine"));
        Assert.Equal("Guard", Text("GuardName"));
        Assert.NotNull(Find("NextLineTriangle"));
        // Cancel closes the dialogue box.
        More(Cmd("button Cancel"));
        Assert.Null(Find("GuardTextBox"));

        // Action after E keeps the box open, and the guard is not moving while it talks.
        More(Cmd("key E", "button Action", "frames 1"));
        Assert.NotNull(Find("GuardTextBox"));
        Assert.False(Find("Guard").GetComponent<NPCAnimation>().isMoving);
        // Walking 60 away closes the box.
        More(Walk("Vertical", -1, 60));
        Assert.Null(Find("GuardTextBox"));
    }

    [Fact]
    public void AnArrowZoneShowsTheBlinkingTriangle()
    {
        // After 120 steps left and 60 down, the triangle stands at x 485 (605 - 120) and points
        // down with a 180 degree turn.
        Run(Folder(), NewGame, Walk("Horizontal", -1, 120), Walk("Vertical", -1, 60));
        var triangle = Find("WayTriangle");
        Assert.Equal(new Vector3(485, 4295, 0), triangle.transform.position);
        Assert.Equal(180, triangle.transform.rotation.eulerAngles.z);
        bool shown = triangle.GetComponent<SpriteRenderer>().enabled;
        // Within 30 frames the triangle's renderer must have switched its shown state, which is
        // the blink.
        More(Cmd("frames 30"));
        Assert.NotEqual(shown, triangle.GetComponent<SpriteRenderer>().enabled);
        // Walking back up leaves the zone and removes the triangle.
        More(Walk("Vertical", 1, 30));
        Assert.Null(Find("WayTriangle"));
    }

    [Fact]
    public void TheFpsCounterDrawsItsLabel()
    {
        // At 60 frames per second a frame lasts 1000 / 60 = 16.7 ms, the two values the label
        // shows.
        var log = Run(Folder(), NewGame, Cmd("frames 200", "show"));
        Assert.Contains("label: 16.7 ms (60 fps)", log);
    }
}
