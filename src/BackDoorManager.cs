/*
 * Each time this object is enabled, plays rockSound at the saved effects volume and hides barrier.
 */
using UnityEngine;

public class BackDoorManager : MonoBehaviour
{
    private AudioSource sauce;
    public AudioClip rockSound;
    public GameObject barrier;
    private SaveLoadManager sm;
    private AudioVolume av;

    private void OnEnable()
    {
        // Volume is read from AudioConfig.json on every enable, so a changed setting applies the
        // next time.
        sm = Object.FindObjectOfType<SaveLoadManager>();
        string audioString = sm.LoadJsonAsExternalResource("AudioConfig.json");
        av = JsonUtility.FromJson<AudioVolume>(audioString);
        sauce = GetComponent<AudioSource>();
        sauce.volume = av.effectsVolume;
        sauce.PlayOneShot(rockSound);
        barrier.SetActive(false);
    }
}
