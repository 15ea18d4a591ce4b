/*
 * Shows a door's prompt and dialogue box while the player stands in its trigger, and keeps the
 * door only while the saved objective number is 2. Awake reads the objective from an external JSON
 * file and otherwise deactivates the object. Entering the trigger shows the button sprite.
 * TextBoxOpener opens the box only when the collider is active and the box is closed. Leaving
 * hides both and deactivates the wall.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrialEntranceDoor : MonoBehaviour
{
    public GameObject textBox;
    public static bool dialogBoxOpen;
    public static bool playerInTrigger;
    public GameObject buttonSprite;
    public GameObject wall;
    SaveLoadManager sm;
    private Objective ob;
    SaveData save;
    private void Awake()
    {
        sm = FindObjectOfType<SaveLoadManager>();
        var jsonString = sm.LoadJsonAsExternalResource("objective.json");
        ob = JsonUtility.FromJson<Objective>(jsonString);
        if (ob == null || ob.objectiveNumber != 2)
        {
            gameObject.SetActive(false);
            return;
        }
    }

    public void TextBoxOpener()
    {
        if (gameObject.GetComponent<BoxCollider2D>().isActiveAndEnabled && !textBox.activeSelf)
        {
            textBox.SetActive(true);
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            buttonSprite.SetActive(true);
            // Static, so this flag is shared by every instance of the class.
            playerInTrigger = true;
            print("player entrou no trigger do NPC");
        }

    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            buttonSprite.SetActive(false);
            playerInTrigger = false;
            print("player saiu do trigger do NPC");
            textBox.SetActive(false);
            wall.SetActive(false);

        }

    }
}
