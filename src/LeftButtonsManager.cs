/*
 * Runs the pressure-plate puzzle, in which six plates must be pressed in the order 3, 4, 5, 2, 1,
 * 0. Only plate 3 starts active. Each Update walks the chain stage by stage: once a plate and all
 * plates before it are both active and pressed, it turns that plate's first-child sprite green and
 * activates the next plate. When all six report pressed, plate 0 turns green and Door is
 * activated. buttons and greenPlates need at least six entries with matching indices.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LeftButtonsManager : MonoBehaviour
{
    public List<SecondTrialLeftButton> buttons;
    public List<Sprite> redPlates;
    public List<Sprite> greenPlates;
    public GameObject Door;
    public AudioClip rockSound;

    void Start()
    {
        // Plate 3 is enabled before the loop, and the loop skips index 3, so it only disables the
        // other five plates.
        buttons[3].buttonActive = true;

        for (int i = 0; i <= 5; i ++)
        {
            if(i != 3)
                buttons[i].buttonActive = false;
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        // A plate that is not yet active never satisfies its stage, so pressing plate 4 before
        // plate 3 changes nothing.
        if(buttons[3].buttonActive && buttons[3].buttonPressed)
        {
            buttons[3].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[3];
            buttons[4].buttonActive = true;
        }
        // Each stage re-reads the buttonPressed flag of every earlier plate in the same frame, so
        // later stages advance only while all earlier plates still report pressed.
        if(buttons[3].buttonActive && buttons[4].buttonActive && buttons[3].buttonPressed && buttons[4].buttonPressed)
        {
            buttons[4].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[4];
            buttons[5].buttonActive = true;
        }
        if(buttons[3].buttonActive && buttons[4].buttonActive && buttons[5].buttonActive && 
        buttons[3].buttonPressed && buttons[4].buttonPressed && buttons[5].buttonPressed)
        {
            buttons[5].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[5];
            buttons[2].buttonActive = true;
        }
        if(buttons[3].buttonActive && buttons[4].buttonActive && buttons[5].buttonActive && buttons[2].buttonActive && 
        buttons[3].buttonPressed && buttons[4].buttonPressed && buttons[5].buttonPressed && buttons[2].buttonPressed)
        {
            buttons[2].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[2];
            buttons[1].buttonActive = true;
        }
        if(buttons[3].buttonActive && buttons[4].buttonActive && buttons[5].buttonActive && buttons[2].buttonActive && buttons[1].buttonActive &&
        buttons[3].buttonPressed && buttons[4].buttonPressed && buttons[5].buttonPressed && buttons[2].buttonPressed && buttons[1].buttonPressed)
        {
            buttons[1].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[1];
            buttons[0].buttonActive = true;
        }
        // This final check reads only buttonPressed for all six plates, not buttonActive.
        if(buttons[3].buttonPressed && buttons[4].buttonPressed && buttons[5].buttonPressed && 
        buttons[1].buttonPressed && buttons[2].buttonPressed && buttons[0].buttonPressed)
        {
            buttons[0].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[0];
            Door.SetActive(true);
        }
    }
}
