/*
 * While the player stays in this trigger, sets this sprite's sortingOrder to order1 if the player
 * is above this object, otherwise order2.
 */
using UnityEngine;

public class SpriteOrderUpdate : MonoBehaviour
{
    public int order1;
    public int order2;

    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            print("Player entrou no collider");

            // Positions are compared at the transforms' pivots, and an equal y falls to order2.
            if (col.transform.position.y > (gameObject.transform.position.y))
            {
                gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder = order1;
            }
            else
            {
                gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder = order2;
            }
        }
    }
}
