/*
 * Teleports the player to (cd_x, cd_y) behind a fade when it enters this trigger while
 * PlayerMovement.direcao matches direction. Declaring OnTriggerEnter2D as an IEnumerator makes
 * Unity run it as a coroutine, so each yield waits for its fade to finish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AlternativeWarper : MonoBehaviour
{
    public int direction;

    public float cd_x;
    public float cd_y;

    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "Player" || col.name == "Player(Clone)"){
            if(PlayerMovement.direcao == direction){
                FadeScript fd = GameObject.FindGameObjectWithTag("Fader").GetComponent<FadeScript>();
                yield return StartCoroutine(fd.FadeToBlack());
                col.gameObject.transform.position = new Vector2(cd_x, cd_y);
                yield return StartCoroutine(fd.FadeToClear());
            }    
        }
    }
}
