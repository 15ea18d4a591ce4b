/*
 * Holds the menu button handlers: CanvasChanger swaps desativar for ativar, Deactivate hides
 * desativar, and Quit exits. Button_Start and LoadGameButton play som and then load the scene
 * cena. Awake sets the source volume from AudioConfig.json and loads Item01pos.json into myItem.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonFunctions : MonoBehaviour
{
    public GameObject desativar;
    public GameObject ativar;
    public string cena;
    public AudioClip som;
    private AudioSource sauce;
    public AudioSource soundTrack;

    public SaveData saveData;

    private SaveLoadManager sm;

    public Objective obj;

    public MovableItem myItem;

    public AudioVolume av;


    private List<string> itemString;

    private List<Item> itens;

    void Awake()
    {
        sauce = GetComponent<AudioSource>();
        sm = Object.FindObjectOfType<SaveLoadManager>();
        string audioString = sm.LoadJsonAsExternalResource("AudioConfig.json");
        av = JsonUtility.FromJson<AudioVolume>(audioString);
        sauce.volume = av.effectsVolume; 
        string loaded = sm.LoadJsonAsExternalResource("Item01pos.json");
        myItem = JsonUtility.FromJson<MovableItem>(loaded);
    }

    public void CanvasChanger(){
        desativar.SetActive(false);
        ativar.SetActive(true);
    }

    public void Quit(){
        Application.Quit();
    }

    public void Button_Start()
    {
        // The source is fetched again, so this handler does not rely on Awake having set sauce.
        sauce = GetComponent<AudioSource>();
        // PlayOneShot scales the source volume by 0.7, so a saved effectsVolume of 0.7 plays at
        // 0.49.
        sauce.PlayOneShot(som, .7f);
        SceneManager.LoadScene(cena);
    }

    public void Deactivate()
    {
        desativar.SetActive(false);
    }

    public void LoadGameButton()
    {
        // Unlike Button_Start, this handler also stops soundTrack before the scene loads.
        soundTrack.Stop();
        sauce = GetComponent<AudioSource>();
        sauce.PlayOneShot(som, .7f);
        SceneManager.LoadScene(cena);
    }
}
