/*
 * One plate of the sequence that RightButtonsManager polls: while buttonActive is true, a collider
 * entering its trigger swaps the sprite, sets buttonPressed and plays the press sound at half
 * volume.
 */
using UnityEngine;

public class SecondTrialRightButton : MonoBehaviour //esse script é aplicado a cada botão do prateleira 02
{
    public Sprite pressedButton;
    public Sprite unpressedButton;
    public AudioClip buttonPressedSound;
    public AudioClip buttonUnpressedSound;
    public bool buttonPressed;
    public bool buttonActive;
    public static bool playerOnTrigger = false;
    public static bool firstPressed;
    private AudioSource sauce;
    private bool control;

    void Start()
    {
        sauce = GetComponent<AudioSource>();
        sauce.volume = 0.5f;

    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        // An inactive plate ignores contact, which is how the manager's activation chain enforces
        // order.
        if (buttonActive == true && GetComponent<SpriteRenderer>().sprite == unpressedButton )
        {
            GetComponent<SpriteRenderer>().sprite = pressedButton;
            buttonPressed = true;
            sauce.PlayOneShot(buttonPressedSound);
        }

    }
}
