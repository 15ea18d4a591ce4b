/*
 * On Start, reads AudioConfig.json through SaveLoadManager and applies its soundtrackVolume to
 * this object's AudioSource. A SaveLoadManager must already be in the scene, and this object needs
 * an AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuAudioController : MonoBehaviour
{
    public AudioVolume av;

    SaveLoadManager sm;

    AudioSource sauce;

    // Start is called before the first frame update
    void Start()
    {
        sm = FindObjectOfType<SaveLoadManager>();
        sauce = GetComponent<AudioSource>();

        string json = sm.LoadJsonAsExternalResource("AudioConfig.json");
        av = JsonUtility.FromJson<AudioVolume>(json);

        sauce.volume = av.soundtrackVolume;
    }
}
