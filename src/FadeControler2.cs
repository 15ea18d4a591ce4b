/*
 * Runs an intro sequence on Start: fade in, after 2 s fade out, after 2 s more show logo2, and
 * after 4 s more fade out and show langCanvas. FadeToBlack and FadeToClear start no animation;
 * they only wait until AnimationCompleted clears isFading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FadeControler2 : MonoBehaviour
{
    private Animator anim;
    private bool isFading;
    public GameObject logo2;

    public GameObject langCanvas;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine("FadeAnimation");
    }

    public IEnumerator FadeToBlack(){
        isFading = true;
        while(isFading){
            yield return null;
        }
        
    }

    public IEnumerator FadeToClear(){
        isFading = true;
        while(isFading){
            yield return null;
        }
        

    }

    /// <summary>
    /// This is the only place isFading is cleared, which releases any waiting fade coroutine.
    /// </summary>
    private void AnimationCompleted(){
        isFading = false;
    }


    private IEnumerator FadeAnimation(){
        anim.SetTrigger("FadeIn");
        yield return new WaitForSeconds(2);
        anim.SetTrigger("FadeOut");
        yield return new WaitForSeconds(2);
        logo2.SetActive(true);
        yield return new WaitForSeconds(4);
        anim.SetTrigger("FadeOut");
        langCanvas.SetActive(true);
    }
}
