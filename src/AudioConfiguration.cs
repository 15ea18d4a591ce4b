/*
 * Writes a default AudioConfig.json, with effects at 0.7 and soundtrack at 0.5, when none exists,
 * so later reads find both volumes. It runs in Awake, before any Start in the scene.
 */
using UnityEngine;
using System.IO;

public class AudioConfiguration : MonoBehaviour
{
    public AudioVolume av;
    private SaveLoadManager sm;
    // Start is called before the first frame update
    void Awake()
    {
        sm = Object.FindObjectOfType<SaveLoadManager>();
        if(!File.Exists(Application.persistentDataPath + "/AudioConfig.json")){
            av.effectsVolume = 0.7f;
            av.soundtrackVolume = .5f;
            string audioString = JsonUtility.ToJson(av);
            sm.WriteJsonToExternalResource("AudioConfig.json", audioString);
        }
    }

    
}
