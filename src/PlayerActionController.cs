/*
 * Forwards presses of E or joystick button 0 to the InteractableObject whose trigger the player
 * entered most recently.
 */
using UnityEngine;

public class PlayerActionController : MonoBehaviour {

    // Update is called once per frame
    void Update () {
        if (Input.GetKeyDown (KeyCode.E) || Input.GetKeyDown(KeyCode.Joystick1Button0)) {
			Debug.Log ("Action Button pressed");
		
            if(obj != null)
            {
                obj.DoAction ();
            }
        }
    }



    InteractableObject obj;

	bool playerOnTrigger;

	void OnTriggerEnter2D(Collider2D col){

		// Entering a collider that has no InteractableObject sets obj to null. Leaving any
		// collider also clears obj, even if another collider still overlaps.
		obj = col.gameObject.GetComponent<InteractableObject> ();
        playerOnTrigger = true;
       
    }

	void OnTriggerExit2D(Collider2D col){
        obj = null;
		playerOnTrigger = false;
    }
}
