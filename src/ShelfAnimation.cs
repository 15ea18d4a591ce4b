using System.IO;
using UnityEngine;

[System.Serializable]
public class MovableItem
{
    public float posX;
    public float posY;
    public bool hasMoved; //move primeiro e depois salvar
}

public class ShelfAnimation : MonoBehaviour  //esse script é aplicado a prateleira 02
{
    private SaveLoadManager sm;
    public GameObject shelf;
    public MovableItem myItem;
    public bool moveShelf; //pra começar o movimento
    private string loaded;
    public AudioVolume vol;
    private AudioSource sauce;
    public AudioClip shelfSound;
    public GameObject symbol;
    private bool soundPlayed;

    private void OnTriggerStay2D(Collider2D col)
    {
        symbol.SetActive(true);
        if (Input.GetButtonDown("Action"))
        {
            moveShelf = true;
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        symbol.SetActive(false);
    }
    // Start is called before the first frame update
    void Start() 
    {
        //Pegando o SaveLoadManager (pro load funcionar)
        sm = FindObjectOfType<SaveLoadManager>(); //guarda em sm o manager (ele é quem faz o load e o save, é só chamar o load):
        // encontra onobjeto do tipo que passar
        sauce = GetComponent<AudioSource>();

        //Puxando a posição do arquivo
        if (File.Exists(Application.persistentDataPath + "/Item01pos.json"))
        {
            loaded = sm.LoadJsonAsExternalResource("Item01pos.json");
            myItem = JsonUtility.FromJson<MovableItem>(loaded);
            //comparando pra mover ou não

            if (myItem.hasMoved == true)
            {
                shelf.transform.localPosition = new Vector3(myItem.posX, shelf.transform.localPosition.y, 0);
            }

   
        }
        //puxando o volume da soundtrack e setando ele
        string loadedFile = sm.LoadJsonAsExternalResource("AudioConfig.json");
        vol = JsonUtility.FromJson<AudioVolume>(loadedFile);
        sauce.volume = vol.effectsVolume;
    }

    private void Save()
    {
         
        string content = JsonUtility.ToJson(myItem); //gera o json do item
        sm.WriteJsonToExternalResource("Item01pos.json", content); //escreve o que ta no json
    }

    // Update is called once per frame
    void Update()
    {
        //chamando a função MoveShelf
        if (moveShelf == true )
        {
            MoveShelf();
            myItem.hasMoved = true;
            myItem.posX = 72215f;
            Save();
            if (soundPlayed == false)
            {
                sauce.PlayOneShot(shelfSound, sauce.volume);
                soundPlayed = true;
            }
        }
    }

    //Função de mover
    public void MoveShelf()
    {
        //Criei um vector que representa a minha posição atual
        Vector3 currentPos = shelf.transform.position;

        if (shelf.transform.localPosition.x <= 72215f)
        {
            currentPos.x = currentPos.x + (40 * Time.deltaTime); //velocidade do x * tempo
        }
        //Aplico a nova posição
        shelf.transform.position = currentPos;
    }
}
