using UnityEngine;

public class ThirdChallengeObject : MonoBehaviour //script pro vaso e outros objetos funcionais
{
    public GameObject buttonSprite;
    public GameObject textBox;
    public bool interactable;
    public bool triggerAction;
    private AudioSource sauce;
    public AudioClip clip;
    private bool playSound;

    private AudioVolume vol;
    private SaveLoadManager sm;

    void Start()
    {
        sauce = GetComponent<AudioSource>();

        //Pegando o SaveLoadManager (pro load funcionar)
        sm = FindObjectOfType<SaveLoadManager>(); //guarda em sm o manager (ele é quem faz o load e o save, é só chamar o load):
                                                  // encontra onobjeto do tipo que passar

        //puxando o volume da soundtrack e setando ele
        string loadedFile = sm.LoadJsonAsExternalResource("AudioConfig.json");
        vol = JsonUtility.FromJson<AudioVolume>(loadedFile);

        sauce.volume = vol.effectsVolume;
    }

    private void OnTriggerStay2D(Collider2D col)
    {
       if (col.name == "Player" || col.name == "Player(Clone)")
        {
            bool action = false;

            if (gameObject.activeSelf == true && Input.GetButtonDown("Action"))
            {
                action = true;
            }
            if (action == true)
            {
                string loadedFile = sm.LoadJsonAsExternalResource("AudioConfig.json");
                vol = JsonUtility.FromJson<AudioVolume>(loadedFile);

                sauce.volume = vol.effectsVolume;
               
                print("TOCOU ESSA PORRA");
                sauce.PlayOneShot(clip, 0.7f);
                triggerAction = true;
            }
           
           
        }
    }

    public void TextBoxOpener() //OnTrigger exit desativa, esse abre se player tiver trigger ativo
    {
            
        if (gameObject.activeSelf == true) //esse if vai ser desativado pelo trigger exit, e eu desativei toda vez que terminar a tarefa acho que ele nao vai sobrepor os proximos passos
        {
            textBox.SetActive(true);
        }
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (gameObject.activeSelf == true)
        {
            if (col.name == "Player" || col.name == "Player(Clone)")
            {
                buttonSprite.SetActive(true);
            }
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            buttonSprite.SetActive(false);
            textBox.SetActive(false);
        }
    }
}
