using UnityEngine;
public class TextBoxActivator : MonoBehaviour
{
    public GameObject textBox; //capturamos o obejto de texto
    public static bool dialogBoxOpen;
    public static bool playerInTrigger; //controle do trigger de abertura da caixa de texto - colider de fato é no prefab do npc
    public GameObject buttonSprite;


    public void TextBoxOpener()
    {
        if (gameObject.GetComponent<BoxCollider2D>().isActiveAndEnabled == true && textBox.activeSelf==false)
        {
            textBox.SetActive(true);
        }
    }

        private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            buttonSprite.SetActive(true);
            playerInTrigger = true;
            print("player entrou no trigger do NPC");
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            buttonSprite.SetActive(false);
            playerInTrigger = false;
            print("player saiu do trigger do NPC");
            textBox.SetActive(false);
        }
    }
}
