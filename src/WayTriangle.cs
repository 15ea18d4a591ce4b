/*
 * Makes the arrow blink. Each time the object is enabled, the sprite starts hidden and a coroutine
 * loops forever, flipping the SpriteRenderer and waiting half a second after each flip. The sprite
 * is therefore visible for 0.5 s of every second, and deactivating the object stops the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WayTriangle : MonoBehaviour //pisca no ponto que indica o caminho
{
    void OnEnable()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        StartCoroutine(Triangle());
    }

    IEnumerator Triangle()
    {
        while (true)
        {
            if (gameObject.GetComponent<SpriteRenderer>().enabled == false)
            {
                gameObject.GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(0.5f);
            }
            else if (gameObject.GetComponent<SpriteRenderer>().enabled == true)
            {
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(0.5f);
            }
        }

    }
}
