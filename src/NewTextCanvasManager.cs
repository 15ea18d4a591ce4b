/*
 * On Cancel, hides this canvas together with the wall object it is paired with.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewTextCanvasManager : MonoBehaviour {

	public GameObject wall;


    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Cancel"))
        {
            gameObject.SetActive(false);
            wall.SetActive(false);
        }
    }
}
