using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class GameTests
{
    static AudioSource Sound(string name) => Find(name).GetComponent<AudioSource>();

    [Fact]
    public void WalkingMovesThePlayerSetsTheFacingAndTheCameraFollows()
    {
        Run(Folder(), NewGame, Walk("Horizontal", 1, 30));
        Assert.Equal(1, PlayerMovement.direcao);
        Assert.Equal(new Vector3(635, 4415, 0), Player);
        Assert.Equal(new Vector3(635, 4415, -13), Find("Main Camera").transform.position);
        Assert.Equal(false, Find("Player(Clone)").GetComponent<Animator>().parameters["isWalking"]);

        Run(Folder(), NewGame, Walk("Vertical", -1, 10));
        Assert.Equal(2, PlayerMovement.direcao);
        Assert.Equal(-1f, Find("Player(Clone)").GetComponent<Animator>().parameters["input_y"]);
        Run(Folder(), NewGame, Walk("Horizontal", -1, 10), Walk("Vertical", 1, 10));
        Assert.Equal(3, PlayerMovement.direcao);
    }

    [Fact]
    public void SpritesSortByThePlayersHeightAndTheNpcIsReskinned()
    {
        var folder = Folder();
        Run(folder, NewGame, Walk("Horizontal", 1, 60), Walk("Vertical", 1, 50));
        Assert.Equal(10, Find("Pillar").GetComponent<SpriteRenderer>().sortingOrder);
        Run(folder, NewGame, Walk("Horizontal", 1, 60), Walk("Vertical", 1, 62));
        Assert.Equal(14, Find("Pillar").GetComponent<SpriteRenderer>().sortingOrder);

        Run(folder, NewGame, Walk("Horizontal", 1, 180), Walk("Vertical", 1, 45));
        Assert.Equal(11, Find("Tree").GetComponent<SpriteRenderer>().sortingOrder);
        Run(folder, NewGame, Walk("Horizontal", 1, 180), Walk("Vertical", 1, 63));
        Assert.Equal(13, Find("Tree").GetComponent<SpriteRenderer>().sortingOrder);

        Assert.Contains(Find("Guard").GetComponent<SpriteRenderer>().sprite, Resources.LoadAll<Sprite>("Characters/guard"));
    }

    [Fact]
    public void AWarpInItsDirectionSwapsTheMapsAndSavesTheCheckpoint()
    {
        var folder = Folder();
        Run(folder, NewGame, Walk("Horizontal", 1, 100), Walk("Vertical", 1, 60), Cmd("frames 70"));
        Assert.Null(Find("Corredor Leste(Clone)"));
        Assert.NotNull(Find("Salao(Clone)"));
        Assert.Equal(new Vector3(705, 4655, 0), Player);
        Assert.Equal("{\"posX\":705,\"posY\":4655,\"currentMap\":\"Salao\",\"isnewGame\":false}", File(folder, "Save.json"));
        Assert.NotNull(Find("CheckpointCanvas"));
        More(Cmd("frames 110"));
        Assert.Null(Find("CheckpointCanvas"));

        Run(folder, Continue, Walk("Vertical", 1, 30), Walk("Vertical", -1, 30), Cmd("frames 70"));
        Assert.NotNull(Find("Corredor Leste(Clone)"));
        Assert.Equal(new Vector3(705, 4475, 0), Player);
    }

    [Fact]
    public void ContinueStartsAtTheSavedPoint()
    {
        var folder = Folder();
        Run(folder, NewGame, Walk("Horizontal", 1, 100), Walk("Vertical", 1, 60), Cmd("frames 70"));
        Run(folder, Continue, Cmd("frames 60"));
        Assert.NotNull(Find("Salao(Clone)"));
        Assert.Null(Find("Corredor Leste(Clone)"));
        Assert.Equal(new Vector3(705, 4655, 0), Player);
        Assert.Null(Find("InitialText(Clone)"));
    }

    [Fact]
    public void AWarpCrossedTheOtherWayDoesNothing()
    {
        var folder = Folder();
        Run(folder, NewGame, Walk("Horizontal", 1, 100));
        Find("Player(Clone)").transform.position = new Vector3(705, 4500, 0);
        More(Walk("Vertical", -1, 50), Cmd("frames 70"));
        Assert.NotNull(Find("Corredor Leste(Clone)"));
        Assert.Equal(new Vector3(705, 4450, 0), Player);
        Assert.Contains("\"isnewGame\":true", File(folder, "Save.json"));
    }
}
