/*
 * While the player stays in this trigger and presses "Action", hides barrier, cage and
 * objectToDeactivate and shows door. The symbol appears while any collider stays inside and is
 * hidden when one leaves.
 */
using UnityEngine;

public class ObjectDeactivator : MonoBehaviour
{
    public GameObject objectToDeactivate;

    public GameObject symbol;

    public GameObject cage;

    public GameObject door;

    public GameObject barrier;

    private void OnTriggerStay2D(Collider2D col)
    {
        symbol.SetActive(true);
        if(col.name == "Player" || col.name == "Player(Clone)"){
            if(Input.GetButtonDown("Action")){
                barrier.SetActive(false);
                cage.SetActive(false);
                objectToDeactivate.SetActive(false);
                door.SetActive(true);

                
            }
            
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        symbol.SetActive(false);
    }

    
}
