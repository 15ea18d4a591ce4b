/*
 * While the player overlaps this trigger, sets the parent's sprite sortingOrder by relative
 * height. It uses 13 when the player's y is above this object's y, and 11 otherwise, including
 * when the two are equal.
 */
using UnityEngine;

public class PositionChecker : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D col)
    {
        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            Debug.Log("Player entrou no collider");

            if (col.transform.position.y > gameObject.transform.position.y)
            {
                gameObject.transform.parent.GetComponent<SpriteRenderer>().sortingOrder = 13;
            }
            else
            {
                gameObject.transform.parent.GetComponent<SpriteRenderer>().sortingOrder = 11;
            }
        }
    }
}
