/*
 * Trigger zone that signals a soundtrack switch through static fields. Entering sets
 * changeTheMusic and picks numberToChange from the player's facing; leaving clears the flag.
 */
using UnityEngine;

public class MusicChange : MonoBehaviour
{
    public int musicNumberIn;
    public int musicNumberOut;
    public int inDir;
    public int outDir;

    public static bool changeTheMusic = false;

    SaveLoadManager sm;

    public AudioVolume av;

    public static int numberToChange = 0;

    private void Awake()
    {
        sm = FindObjectOfType<SaveLoadManager>();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        changeTheMusic = true;

        // Both checks run in order, so if inDir and outDir are equal, musicNumberOut wins. A
        // facing that matches neither leaves numberToChange at its previous value.
        if (PlayerMovement.direcao == inDir)
        {
            numberToChange = musicNumberIn;
        }
        if (PlayerMovement.direcao == outDir)
        {
            numberToChange = musicNumberOut;
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        changeTheMusic = false;
    }
}
