/*
 * Plays a random page-turn clip each time the object is enabled, at the effectsVolume read from
 * AudioConfig.json. Awake runs before the first OnEnable, so the AudioSource and its volume are
 * set before the first sound plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class PageSound : MonoBehaviour
{
    AudioSource sauce;

    public AudioClip pageSound1;
    public AudioClip pageSound2;
    public AudioClip pageSound3;

    public AudioVolume av;

    SaveLoadManager sm;

    public Slider effectsSlider;

    // Start is called before the first frame update
    void Awake()
    {
        sauce = GetComponent<AudioSource>();

        sm = FindObjectOfType<SaveLoadManager>();

        string json = sm.LoadJsonAsExternalResource("AudioConfig.json");
        av = JsonUtility.FromJson<AudioVolume>(json);

        sauce.volume = av.effectsVolume;
    }

    void OnEnable()
    {
        sauce.PlayOneShot(RandomizeSound(pageSound1, pageSound2, pageSound3));
    }

    AudioClip RandomizeSound(AudioClip clip1, AudioClip clip2, AudioClip clip3)
    {
        // The integer Range excludes 7, giving 1 to 6: 1–2 pick clip1, 3–4 clip2 and 5–6 clip3, so
        // each clip has a one-third chance.
        int randomIndex = Random.Range(1, 7);
        AudioClip randClip = null;

        if (randomIndex <= 2)
        {
            randClip = clip1;
        }
        if (randomIndex > 2 && randomIndex <= 4)
        {
            randClip = clip2;
        }
        if (randomIndex > 4)
        {
            randClip = clip3;
        }
        return randClip;
    }
}
