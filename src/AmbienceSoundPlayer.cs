/*
 * Plays sound1 once when the player enters this trigger and stops the source when anything leaves
 * it. The volume starts from effectsVolume in AudioConfig.json but is overwritten by effectsSlider
 * every frame, and playback pauses while Time.timeScale is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AmbienceSoundPlayer : MonoBehaviour
{
    private AudioSource sauce;

    public AudioVolume vol;

    private SaveLoadManager sm;

    public AudioClip sound1;

    private bool hasPlayed;

    public Slider effectsSlider;

    // Start is called before the first frame update
    void Start()
    {
        sauce = GetComponent<AudioSource>();
        sm = Object.FindObjectOfType<SaveLoadManager>();
        string audioString = sm.LoadJsonAsExternalResource("AudioConfig.json");
         vol = JsonUtility.FromJson<AudioVolume>(audioString);
         sauce.volume = vol.effectsVolume;

        
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        sauce.volume = effectsSlider.value;
        if(col.name == "Player" || col.name == "Player(Clone)"){
            
            
            sauce.PlayOneShot(sound1);
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        // There is no name check here, so any collider that leaves stops the sound.
        sauce.Stop();
    }

    void Update(){
        sauce.volume = effectsSlider.value;
        if(Time.timeScale == 0){
            sauce.Pause();
        }
        else if(Time.timeScale != 0){
            sauce.UnPause();
        }
    }



}
