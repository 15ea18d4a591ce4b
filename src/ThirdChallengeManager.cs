/*
 * Runs a staged puzzle by polling, every frame, the triggerAction flags of ThirdChallengeObject
 * components and the actionComplete flags of ThirdChalengeActivatableObject components, then
 * showing or hiding scene objects as each stage passes. The final stage enables the door. No flag
 * is cleared here, so once a check passes it repeats its SetActive calls every frame, and the
 * order of the checks in Update decides which state wins. GetComponent still finds components on
 * inactive objects, so objects that have already been hidden keep driving their checks.
 */
using UnityEngine;

public class ThirdChallengeManager : MonoBehaviour
{
    //arvore de desenho:
    public GameObject initialStatue;
    public GameObject earth; //necessário que os dois terminem
    public GameObject fountain;
    public GameObject lilDragon; //necessário que os dois terminem
    public GameObject angel;
    public GameObject well;
    public GameObject bigDragon;
    public GameObject relogio;
    public GameObject relogio2;
    public GameObject vasoVazio;
    public GameObject vasoCrescido;
    public GameObject barril;
    public GameObject arvoreViva;
    public GameObject arvoreMorta;
    public GameObject terrinhaFinal;
    public GameObject door;

    public GameObject vasoVazioTrigger;
    public GameObject vasoCrescidoTrigger;
    public GameObject barrilTrigger;
    public GameObject arvoreMortaTrigger;
    public GameObject arvoreVivaTrigger;
    public GameObject terrinhaTrigger;

    private AudioSource sauce;

    public AudioClip fireSound;
    public AudioClip windSound;
    public AudioClip clockSound;
    public AudioClip diggingSound;

    void Start()
    {
        sauce = GetComponent<AudioSource>();
    }
    void Update()
    {
        // The statue's trigger reveals earth and fountain. Both of them must then report
        // triggerAction before the empty-vase trigger appears.
        if (initialStatue.GetComponent<ThirdChallengeObject>().triggerAction == true)
        {
            initialStatue.SetActive(false);
            earth.SetActive(true);
            fountain.SetActive(true);
        }
        if (earth.GetComponent<ThirdChallengeObject>().triggerAction == true && fountain.GetComponent<ThirdChallengeObject>().triggerAction == true)
        {
            vasoVazioTrigger.SetActive(true);
            earth.SetActive(false);
            fountain.SetActive(false);
        }
        // These triggers set actionComplete when the player presses Action inside them.
        if (vasoVazioTrigger.GetComponent<ThirdChalengeActivatableObject>().actionComplete == true)
        {
            vasoVazio.SetActive(false);
            vasoCrescido.SetActive(true);
        }
        if (vasoCrescidoTrigger.GetComponent<ThirdChalengeActivatableObject>().actionComplete == true)
        {
            relogio.SetActive(true);
        }
        // Once both flags are set, the check above re-enables the clock every frame and this block
        // disables it again later in the same frame. The clock and vasoCrescido therefore end each
        // frame hidden, and reordering these blocks would change that.
        if (relogio.GetComponent<ThirdChallengeObject>().triggerAction == true)
        {
            vasoCrescido.SetActive(false);
            barril.SetActive(true);
            relogio.SetActive(false);
        }
        if (barrilTrigger.GetComponent<ThirdChalengeActivatableObject>().actionComplete == true)
        {
            lilDragon.SetActive(true);
            angel.SetActive(true);
        }
        // The barrel trigger shows lilDragon and angel together, and both must be triggered before
        // the living tree appears.
        if (lilDragon.GetComponent<ThirdChallengeObject>().triggerAction == true && angel.GetComponent<ThirdChallengeObject>().triggerAction == true)
        {
            barril.SetActive(false);
            arvoreViva.SetActive(true);
            lilDragon.SetActive(false);
            angel.SetActive(false);
        }
        if (arvoreVivaTrigger.GetComponent<ThirdChalengeActivatableObject>().actionComplete == true)
        {
            relogio2.SetActive(true);
        }
        // This follows the same re-enable-then-hide pattern as the first clock, driven by the
        // living-tree trigger.
        if (relogio2.GetComponent<ThirdChallengeObject>().triggerAction == true)
        {
            arvoreViva.SetActive(false);
            arvoreMorta.SetActive(true);
            relogio2.SetActive(false);
        }
        if (arvoreMortaTrigger.GetComponent<ThirdChalengeActivatableObject>().actionComplete == true)
        {
            bigDragon.SetActive(true);
        }
        if (bigDragon.GetComponent<ThirdChallengeObject>().triggerAction == true)
        {
            arvoreMorta.SetActive(false);
            terrinhaFinal.SetActive(true);
            bigDragon.SetActive(false);
        }
        // The soil is hidden as the well appears, and the well's triggerAction then enables the
        // door.
        if (terrinhaTrigger.GetComponent<ThirdChalengeActivatableObject>().actionComplete == true)
        {
            well.SetActive(true);
            terrinhaFinal.SetActive(false);
        }
        if (well.GetComponent<ThirdChallengeObject>().triggerAction == true)
        {
            door.SetActive(true);
            well.SetActive(false);
        }
    }

    /// <summary>
    /// Plays the clip once at the source's current volume.
    /// </summary>
    private void PlaySound(AudioClip clip)
    {
        sauce.PlayOneShot(clip, sauce.volume);
    }
}
