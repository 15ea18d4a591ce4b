/*
 * Plays a door clip when any collider enters this trigger: doorOpeningClip when
 * PlayerMovement.direcao is 2, doorClosingClip when it is 3, and nothing otherwise. The volume
 * follows effectsSlider every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoorSoundEffect : MonoBehaviour
{
    private AudioSource sauce;
    public AudioClip doorOpeningClip;
    public AudioClip doorClosingClip;

    public Slider effectsSlider;

    void Awake()
    {
        sauce = GetComponent<AudioSource>();
        sauce.volume = effectsSlider.value;
    }

    

    void OnTriggerEnter2D(Collider2D col)
    {
        sauce.volume = effectsSlider.value;
        if(PlayerMovement.direcao == 2){
            sauce.PlayOneShot(doorOpeningClip);
        }
        else if(PlayerMovement.direcao == 3){
            sauce.PlayOneShot(doorClosingClip);
        }
    }

    void Update()
    {
        sauce.volume = effectsSlider.value;
    }
}
