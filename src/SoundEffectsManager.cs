using UnityEngine;

public class SoundEffectsManager : MonoBehaviour
{
    private AudioSource sauce;
    // Start is called before the first frame update
    void Start()
    {
        sauce = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
