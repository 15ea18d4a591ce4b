/*
 * Wraps the fader Animator in coroutines: FadeToBlack fires the "FadeOut" trigger and FadeToClear
 * fires the "FadeIn" trigger. Each then waits until AnimationComplete clears isFading, so callers
 * that yield on them resume only when the animation reports completion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FadeScript : MonoBehaviour
{
    private Animator anim;
    private bool isFading;
    public bool fadingComplete;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        
    }

    public IEnumerator FadeToClear(){
        
        isFading = true;
        anim.SetTrigger("FadeIn");
        while(isFading){
            yield return null;
        }

        
    }

    public IEnumerator FadeToBlack(){
        isFading = true;
        anim.SetTrigger("FadeOut");
        while(isFading){
            yield return null;
        }
        fadingComplete = true;
        
    }

    private void AnimationComplete(){
        isFading = false;
    }
}
