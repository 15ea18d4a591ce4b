using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public class AudioVolume
{
    public float soundtrackVolume;
    public float effectsVolume;
    public int currentSoundTrack;
}

public class SoundtrackManager : MonoBehaviour
{
    //essa variável controla o que toca em cada script de música da cena:
    public static int currentMusic;
    //Variáveis necessárias:
    private AudioSource sauce;
    private SaveLoadManager sm;
    private AudioVolume av;
    public Slider musicSlider;

    SaveData sd;
    bool saveNow;

    public AudioClip villageMusic;
    public AudioClip castleMusic;
    public AudioClip mountainMusic;
    public AudioClip caveMusic;
    public AudioClip chantryMusic;

    float volume;

    //Controle da soundtrack
    public bool isPlaying;
    void Awake()
    {
        // fazendo as inicializações
        sauce = GetComponent<AudioSource>();
        sm = FindObjectOfType<SaveLoadManager>(); // encontra o objeto do tipo que passar
        string loadedFile = sm.LoadJsonAsExternalResource("AudioConfig.json");
        av = JsonUtility.FromJson<AudioVolume>(loadedFile);
        currentMusic = av.currentSoundTrack;
        volume = av.soundtrackVolume;
        
        sauce.volume = volume;

        //Fazendo o controle da soundtrack
        isPlaying = true;

        //chamando a função que controla as músicas das cenas
        sauce.clip = PlayMusic(currentMusic, villageMusic, castleMusic, mountainMusic, caveMusic, chantryMusic);
    }

    private void Update()
    {
        volume = musicSlider.value;

        if (MusicChange.changeTheMusic == true)
        {
            sauce.Stop();
            sauce.clip = PlayMusic(MusicChange.numberToChange, villageMusic, castleMusic, mountainMusic, caveMusic, chantryMusic);
            saveNow = true;
            //salva o processo atual em arquivo
            av = JsonUtility.FromJson<AudioVolume>(sm.LoadJsonAsExternalResource("AudioConfig.json"));
            av.currentSoundTrack = MusicChange.numberToChange;

            string content = JsonUtility.ToJson(av); //gera o json
            sm.WriteJsonToExternalResource("AudioConfig.json", content); //escreve o que ta no json
        }

        //para e toca a soundtrack quando o jogo pausa, usanco o controle de tempo
        if (Time.timeScale != 0)
        {
            if (sauce.isPlaying == false)
            {
                sauce.Play();
            }
        }
        else
        {
            sauce.Pause();
        }
    }

    public AudioClip PlayMusic(int currentClip, AudioClip a0, AudioClip a1, AudioClip a2, AudioClip a3, AudioClip a4)
    {
        //apenas a musica correta toca na hora certa
        AudioClip clip = null;
        if (currentClip == 0)
        {
           clip = a0;
        }
        if (currentClip == 1)
        {
           clip = a1;
        }
        if (currentClip == 2)
        {
           clip = a2;
        }
        if (currentClip == 3)
        {
           clip = a3;
        }
        if (currentClip == 4)
        {
           clip = a4;
        }
        return clip;
    }
    public void StopMusic(AudioClip clip)
    {
        sauce.clip = clip;
        sauce.volume = volume;
        sauce.Stop();
    }
}
