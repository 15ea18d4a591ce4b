/*
 * Handles the last map change. It spawns nextMap from Resources/Maps, fades to black, moves the
 * player, destroys the previousMap instance and fades back. It then disables player movement,
 * saves the position and map to Save.json, shows the checkpoint canvas for two seconds and spawns
 * finalText.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FinalWarper : MonoBehaviour
{
    private SaveLoadManager sm;

    public SaveData save;

    public float posX;
    public float posY;
    public int direction;
    public string nextMap;
    public string previousMap;

    public GameObject checkpointCanvas;

    public GameObject finalText;

    // Start is called before the first frame update
    void Start()
    {
        sm = Object.FindObjectOfType<SaveLoadManager>();
    }

    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "Player" || col.name == "Player(Clone)"){
            if(PlayerMovement.direcao == direction){
                FadeScript fd = GameObject.FindGameObjectWithTag("Fader").GetComponent<FadeScript>();
                //load the next map
                GameObject nextMapPrefab = Resources.Load<GameObject>("Maps/" + nextMap);

                //get the current, previous map
                GameObject previousMapPrefab = GameObject.Find(previousMap + "(Clone)");

                Instantiate(nextMapPrefab);

                yield return StartCoroutine(fd.FadeToBlack());

                col.gameObject.transform.position = new Vector2(posX, posY);

                Destroy(previousMapPrefab);

                
                yield return StartCoroutine(fd.FadeToClear());

                GameObject player = GameObject.FindGameObjectWithTag("Player");
                // Disabling the PlayerMovement component halts its updates and leaves the player
                // in place for the ending.
                player.GetComponent<PlayerMovement>().enabled = false;

                SaveGame(posX, posY, nextMap);

                Instantiate(finalText);
                
            }    
        }
    }

    /// <summary>
    /// Copies the position and map into the shared save object, writes it to Save.json, then starts
    /// the checkpoint notice.
    /// </summary>
    private void SaveGame(float posX, float posY, string mapName){
        save.posX = posX;
        save.posY = posY;
        save.currentMap = mapName;
        string jSonString = JsonUtility.ToJson(save);

        sm.WriteJsonToExternalResource("Save.json", jSonString);

        StartCoroutine(Checkpoint());
    }

    IEnumerator Checkpoint(){
        checkpointCanvas.SetActive(true);
        yield return new WaitForSeconds(2);
        checkpointCanvas.SetActive(false);
        
    }



}
