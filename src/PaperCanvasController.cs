/*
 * Hides this canvas object when the Cancel button is pressed.
 */
using UnityEngine;

public class PaperCanvasController : MonoBehaviour {
	
    // Update is called once per frame
    void Update()
    {
        if(Input.GetButtonDown("Cancel"))
        {
            gameObject.SetActive(false);
        }
    }
}
