/*
 * Starts a new game. It overwrites Save.json with a fixed start position and map, sets
 * currentSoundTrack to 1 in AudioConfig.json and resets objective.json to 0. If Item01pos.json
 * exists, it resets the item stored there. It then plays som and loads the scene cena. Awake loads
 * the effects volume and the stored item.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;

public class NewGameButton : MonoBehaviour
{
    public string cena;
    public AudioClip som;
    private AudioSource sauce;
    public AudioSource soundTrack;

    public SaveData saveData;

    private SaveLoadManager sm;

    public Objective obj;

    public MovableItem myItem;

    public AudioVolume av;

    private bool hasFinished;

    void Awake()
    {
        sauce = GetComponent<AudioSource>();
        sm = Object.FindObjectOfType<SaveLoadManager>();
        string audioString = sm.LoadJsonAsExternalResource("AudioConfig.json");
        av = JsonUtility.FromJson<AudioVolume>(audioString);
        sauce.volume = av.effectsVolume; 
        string loaded = sm.LoadJsonAsExternalResource("Item01pos.json");
        myItem = JsonUtility.FromJson<MovableItem>(loaded);
    }

    

    public void NewGameButtonFunction()
    {
        soundTrack.Stop();
        saveData.posX = 605;
        saveData.posY = 4415;
        saveData.currentMap = "Corredor Leste";
        saveData.isnewGame = true;
        // The audio file is re-read so the saved volumes are written back unchanged.
        av = JsonUtility.FromJson<AudioVolume>(sm.LoadJsonAsExternalResource("AudioConfig.json"));
        av.currentSoundTrack = 1;

        obj.objectiveNumber = 0;

        // The item is reset only when its file already exists; myItem comes from Awake, so its
        // other fields are kept.
        if(File.Exists(Application.persistentDataPath + "/Item01pos.json")){
            myItem.hasMoved = false;
            myItem.posX = 65829f;
            string jSonString = JsonUtility.ToJson(myItem);

            sm.WriteJsonToExternalResource("Item01pos.json", jSonString);
        }

        
        

        string jsonString = JsonUtility.ToJson(saveData);
        
        sm.WriteJsonToExternalResource("Save.json", jsonString);
        

        string audioString = JsonUtility.ToJson(av);
        sm.WriteJsonToExternalResource("AudioConfig.json", audioString);

        string objetoString = JsonUtility.ToJson(obj);

        sm.WriteJsonToExternalResource("objective.json", objetoString);


        

        soundTrack.Stop();
        sauce = GetComponent<AudioSource>();
        sauce.PlayOneShot(som, .7f);
        // Every save is written before LoadScene, so anything the next scene reads already holds
        // the reset values.
        SceneManager.LoadScene(cena);
    }
}
