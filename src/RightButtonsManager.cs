using System.Collections.Generic;
using UnityEngine;

public class RightButtonsManager : MonoBehaviour
{
    public List<SecondTrialRightButton> buttons; //lista de todos os objetos SecondTrialRightButton. Sao os botoes
    public List<Sprite> redPlates;
    public List<Sprite> greenPlates;
    public GameObject Door;
    public AudioClip rockSound;

    void Start()
    {
        buttons[0].buttonActive = true;
        for (int i = 1; i <= 5; i++)
        {
            buttons[i].buttonActive = false;
        }
      
    }

    // Update is called once per frame
    void Update()
    {
        if (buttons[0].buttonActive == true && buttons[0].buttonPressed == true) //primeira parte de cada if verifica q o prox botao to sendo ativado e a segunda se o botao anterior foi pressionado
        {
            buttons[0].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[0]; //faz muda a cor da plaquinha pro verde pra mostrar q o botao foi ativado
            buttons[5].buttonActive = true; //passa p o proximo
        }
        if (buttons[0].buttonActive == true && buttons[5].buttonActive == true
            && buttons[0].buttonPressed == true && buttons[5].buttonPressed == true)
        {
            buttons[5].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[5];
            buttons[3].buttonActive = true;
        }
        if (buttons[0].buttonActive == true && buttons[5].buttonActive == true && buttons[3].buttonActive == true
            && buttons[0].buttonPressed == true && buttons[5].buttonPressed == true && buttons[3].buttonPressed == true)
        {
            buttons[3].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[3];
            buttons[1].buttonActive = true;
        }
        if (buttons[0].buttonActive == true && buttons[5].buttonActive == true && buttons[3].buttonActive == true && buttons[1].buttonActive == true
            && buttons[0].buttonPressed == true && buttons[5].buttonPressed == true && buttons[3].buttonPressed == true && buttons[1].buttonPressed == true)
        {
            buttons[1].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[1];
            buttons[4].buttonActive = true;
        }
        if (buttons[0].buttonActive == true && buttons[5].buttonActive == true && buttons[3].buttonActive == true && buttons[1].buttonActive == true && buttons[4].buttonActive == true
            && buttons[0].buttonPressed == true && buttons[5].buttonPressed == true && buttons[3].buttonPressed == true && buttons[1].buttonPressed == true && buttons[4].buttonPressed == true)
        {
            buttons[4].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[4];
            buttons[2].buttonActive = true;
        }
        if (buttons[0].buttonPressed == true && buttons[5].buttonPressed == true && buttons[3].buttonPressed == true && buttons[1].buttonPressed == true && buttons[4].buttonPressed == true && buttons[2].buttonPressed == true)
        {
            buttons[2].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = greenPlates[2];
            Door.SetActive(true); //ativa a porta qdo termina a sequencia
        }
    }
}
