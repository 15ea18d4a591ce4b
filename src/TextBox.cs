using System.Collections.Generic;
using UnityEngine;

public class TextBox : MonoBehaviour
{
    //uma lista que armazena as caixas de texto de cada npc
    public List<GameObject> texts;

    //passa o sinalzinho de texto finalizado
    public GameObject triangle;

    // Update is called once per frame
    void Update()
    {

        if (gameObject.activeSelf == true)
        {
            if (Input.GetButtonDown("Cancel") == true)
            {
                gameObject.SetActive(false);
            }

            if (texts[0].GetComponent<TextController>().coroutineFinished == true)
            {
                triangle.SetActive(true);
            }
        }
    }

    private void OnDisable()
    {
        triangle.SetActive(false);
    }
}
