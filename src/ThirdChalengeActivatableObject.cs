using UnityEngine;

public class ThirdChalengeActivatableObject : MonoBehaviour //script pros objetos que vão respondendo
{
    public bool triggeredAction;
    public GameObject symbol;
    public bool actionComplete;
    public AudioClip sound;
    public GameObject paperCanvas;

    private AudioSource sauce;
    private AudioVolume vol;
    private SaveLoadManager sm;

    private void Awake()
    {
        //Pegando o audiosource
        sauce = GetComponent<AudioSource>();


        //Pegando o SaveLoadManager (pro load funcionar)
        sm = FindObjectOfType<SaveLoadManager>(); //guarda em sm o manager (ele é quem faz o load e o save, é só chamar o load):
        // encontra onobjeto do tipo que passar

        //puxando o volume da soundtrack e setando ele
        string loadedFile = sm.LoadJsonAsExternalResource("AudioConfig.json");
        vol = JsonUtility.FromJson<AudioVolume>(loadedFile);

        sauce = GetComponent<AudioSource>();
        sauce.volume = vol.effectsVolume;
        if (gameObject.name != ("vasoVazioTrigger"))
        {
            sauce.PlayOneShot(sound);
        }
    }

    public void TextBoxOpener() //abre o papel
    {
        paperCanvas.SetActive(true);
    }
    private void OnTriggerStay2D(Collider2D col)
    {
        symbol.SetActive(true); //o sinalzinho que indica a interação

        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            if (Input.GetButtonDown("Action"))
            {
                actionComplete = true;
            }
        }
    }
    private void OnTriggerExit2D(Collider2D col)

    //ao final reset the props
    {
        //symbol vai surgir uma vez qd player entrar no trigger dos orbs (resetando a variável pra reusar
        symbol.SetActive(false);
        paperCanvas.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
