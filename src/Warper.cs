/*
 * Moves the player between maps through pairs of warp triggers that share a code. When the player
 * enters facing the required direction, the coroutine instantiates the next map from Resources and
 * fades to black. It then moves the player onto the partner warp, destroys the previous map's
 * clone and fades back. Finally it writes the position and map to Save.json and shows a checkpoint
 * canvas for two seconds. The partner's two-second disableTimer, counted down in Update, keeps the
 * player from being warped straight back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Warper : MonoBehaviour
{
    public int code;
    private float disableTimer;
    public static bool hitTheBox;
    public int direction;

    public string nextMap;
    public string previousMap;
    public static string currentMap;

    public SaveData saveData;
    SaveLoadManager sm;
    public GameObject checkpointCanvas;
    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {


        if (col.gameObject.name == "Player" || col.name == "Player(Clone)")
        {
            // PlayerMovement.direcao must equal this warp's direction, so crossing the trigger the
            // other way does nothing.
            if (disableTimer <= 0 && PlayerMovement.direcao == direction)
            {

                var otherWarpers = FindObjectsOfType<Warper>();//localiza o proximo mapa
                foreach (Warper wp in otherWarpers)
                {
                    // Matching the code while excluding this warp finds the partner, whose
                    // position becomes the arrival point.
                    if (wp.code == code && wp != this)
                    {

                        FadeScript fd = GameObject.FindGameObjectWithTag("Fader").GetComponent<FadeScript>();
                        GameObject nextMapPrefab = Resources.Load<GameObject>("Maps/" + nextMap);
                        // Finds the loaded map by the "(Clone)" suffix Unity adds to instantiated
                        // objects, so previousMap must equal the prefab's name.
                        GameObject previousMapPrefab = GameObject.Find(previousMap + "(Clone)");

                        Instantiate(nextMapPrefab); //instancia o proximo mapa
                        Debug.Log("Next map: " + nextMap);
                        hitTheBox = true;

                        yield return StartCoroutine(fd.FadeToBlack()); //aparece e desaparece

                        wp.disableTimer = 2f;
                        Vector2 position = wp.gameObject.transform.position;//Salva posição do mapa

                        col.gameObject.transform.position = position;//Move o player para a nova posição

                        Destroy(previousMapPrefab); //destroi o mapa anterior

                        Debug.Log("Previous map: " + previousMap);

                        yield return StartCoroutine(fd.FadeToClear());


                        hitTheBox = false;
                        currentMap = nextMap;
                        SaveGame(position.x, position.y, currentMap);
                    }
                }
            }
        }

    }

    public void SaveGame(float posX, float posY, string currentMap)
    {
        sm = FindObjectOfType<SaveLoadManager>();


        saveData.posX = posX;
        saveData.posY = posY;
        saveData.currentMap = currentMap;
        saveData.isnewGame = false;

        var jsonString = JsonUtility.ToJson(saveData);
        sm.WriteJsonToExternalResource("Save.json", jsonString);

        StartCoroutine(Checkpoint());

    }

    IEnumerator Checkpoint()
    {
        checkpointCanvas.SetActive(true);
        yield return new WaitForSeconds(2f);
        checkpointCanvas.SetActive(false);
    }
    private void Update()
    {
        if (disableTimer > 0)
        {
            disableTimer -= Time.deltaTime;
        }
    }

}
