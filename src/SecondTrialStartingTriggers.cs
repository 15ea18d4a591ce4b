/*
 * While any collider stays in this trigger, pressing Action enables the door object.
 */
using UnityEngine;

public class SecondTrialStartingTriggers : MonoBehaviour
{
    public GameObject door;

    private void OnTriggerStay2D(Collider2D col)
    {
        if (Input.GetButtonDown("Action"))
        {
            //ativa porta
            door.SetActive(true);
        }
    }
}
