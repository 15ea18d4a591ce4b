/*
 * Binds mySlider to the effects volume: Start loads effectsVolume from AudioConfig.json into the
 * slider, and ChangeEffectsVolume saves the slider value back.
 */
using UnityEngine;
using UnityEngine.UI;

public class EffectsVolumeController : MonoBehaviour
{

    public AudioVolume av;
    private SaveLoadManager sm;
    public Slider mySlider;

    private bool saveNow; 
    
    // Start is called before the first frame update
    void Start()
    {
        sm = Object.FindObjectOfType<SaveLoadManager>();
        string jsonString = sm.LoadJsonAsExternalResource("AudioConfig.json");
        av = JsonUtility.FromJson<AudioVolume>(jsonString);
        mySlider.value = av.effectsVolume;
    }

    public void ChangeEffectsVolume(){
        // Re-reading the file keeps the soundtrack fields written by other code from being
        // overwritten.
        av = JsonUtility.FromJson<AudioVolume>(sm.LoadJsonAsExternalResource("AudioConfig.json"));
        av.effectsVolume = mySlider.value;
        string audioString = JsonUtility.ToJson(av);
        sm.WriteJsonToExternalResource("AudioConfig.json", audioString);
    }
}
