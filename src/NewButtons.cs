/*
 * Button handler that hides both the wall object and the paper canvas.
 */
using UnityEngine;

public class NewButtons : MonoBehaviour {

	public GameObject wall;
    public GameObject PaperCanvas;

	public void OpenDoor(){
		wall.SetActive (false);
        PaperCanvas.SetActive(false);
	}

}
