/*
 * A floor plate that, while buttonActive is true, swaps to its pressed sprite, plays the press
 * sound at half volume and sets buttonPressed when any collider enters its trigger.
 */
using UnityEngine;

public class SecondTrialLeftButton : MonoBehaviour //esse script é aplicado a cada botão do prateleira 02
{
    public Sprite pressedButton;
    public Sprite unpressedButton;
    public AudioClip buttonPressedSound;
    public AudioClip buttonUnpressedSound;
    public bool buttonPressed;
    public bool buttonActive;
    private AudioSource sauce;
    private bool control;
    public static bool playerOnTrigger = false;

    void Start()
    {
        sauce = GetComponent<AudioSource>();
        sauce.volume = 0.5f;
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        // The sprite comparison makes a press count once: after the swap the sprite no longer
        // equals unpressedButton, so further entries are ignored while it stays pressed.
        if (buttonActive == true && GetComponent<SpriteRenderer>().sprite == unpressedButton)
        {
            GetComponent<SpriteRenderer>().sprite = pressedButton;
            print("Botão pressionado");
            sauce.PlayOneShot(buttonPressedSound);
            buttonPressed = true;
        }
    
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (playerOnTrigger == true)
        {
            playerOnTrigger = false;
        }
    }
}
