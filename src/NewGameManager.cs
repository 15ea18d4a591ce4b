/*
 * Starts a session from Save.json: it instantiates the map prefab Resources/Maps/{currentMap} and
 * places the player at (posX, posY). On a new game it also shows InitialText and resets
 * AudioConfig.json to soundtrack 1 at volume 0.5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NewGameManager : MonoBehaviour
{
    public GameObject playerPrefab;
    public GameObject firstMapPrefab;
    public SaveData data;
    public AudioVolume av;
    SaveLoadManager sm;
    public GameObject InitialText;
    SoundtrackManager soundtrackManager;

    private void Awake()
    {
        sm = FindObjectOfType<SaveLoadManager>();

        string json = sm.LoadJsonAsExternalResource("Save.json");
        string soundJson = sm.LoadJsonAsExternalResource("AudioConfig.json");

        data = JsonUtility.FromJson<SaveData>(json);

        Vector3 position = new Vector3(data.posX, data.posY, 0);

        GameObject map = (GameObject)Resources.Load("Maps/" + data.currentMap);

        Instantiate(map);
        Instantiate(playerPrefab, position, Quaternion.identity);
        if (data.isnewGame)
        {
            Instantiate(InitialText);

            av = JsonUtility.FromJson<AudioVolume>(soundJson);
            av.currentSoundTrack = 1;
            av.soundtrackVolume = 0.5f;

            string jsonAudio = JsonUtility.ToJson(av);
            // Only the two fields set above change. Every other value is written as it was saved.
            sm.WriteJsonToExternalResource("AudioConfig.json", jsonAudio);
        }
    }
}
