/*
 * Switches menu panels among this object's children and remembers one previous panel. Child 1 is
 * shown first. CanvasChanger hides the current panel and shows child childNumber, and Cancel in
 * Update returns to the remembered panel. Only one step of history is kept, because back is
 * overwritten on each change.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
    private GameObject front, back;
    public int childNumber;

    void Awake(){
        front = transform.GetChild(1).gameObject;
        back = front;
    }

    public void CanvasChanger(){
        front.SetActive (false);
        back = front;
        front = transform.GetChild(childNumber).gameObject;
        front.SetActive (true);
    }

    // Update is called once per frame
    void Update()
    {
        if (front.activeSelf){ 
            if(Input.GetButton("Cancel")){
                front.SetActive (false);
                front = back;
                front.SetActive (true);
            }
        }

     }
}
