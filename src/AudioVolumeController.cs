/*
 * Drives the soundtrack volume from the Slider on this object: Start loads soundtrackVolume into
 * the slider, and ChangeVolume applies the slider value to sauce and saves it to AudioConfig.json.
 */
using UnityEngine;

using UnityEngine.UI;

public class AudioVolumeController : MonoBehaviour
{
   
    public AudioSource sauce;

    private Slider mySlider;

    private AudioVolume av;

    private SaveLoadManager sm;

    private Slider musicSlider;

   
    

    // Start is called before the first frame update
    void Start()
    {
        sm = Object.FindObjectOfType<SaveLoadManager>();
        musicSlider = GetComponent<Slider>();
        string jsonString = sm.LoadJsonAsExternalResource("AudioConfig.json");
        av = JsonUtility.FromJson<AudioVolume>(jsonString);
        musicSlider.value = av.soundtrackVolume;
    }

    public void ChangeVolume(){
        sauce.volume = musicSlider.value;
        // The file is re-read first so that effectsVolume and any other fields written elsewhere
        // survive this save.
        av = JsonUtility.FromJson<AudioVolume>(sm.LoadJsonAsExternalResource("AudioConfig.json"));
        av.soundtrackVolume = musicSlider.value;
        string audioString = JsonUtility.ToJson(av);
        sm.WriteJsonToExternalResource("AudioConfig.json", audioString);
    }
}
