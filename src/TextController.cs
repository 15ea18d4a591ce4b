using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TextController : MonoBehaviour
{
    Text txt;
    string story; //a string que vai ter o texto 
    public string key;
    bool isTyping;
    bool cancelTyping;
    public float typeSpeed = 0.06f; //a velocidade que as letras vão aparecendo na tela
    public bool coroutineFinished;

    // Use this for initialization
    void Start()
    {
        txt = GetComponent<Text>(); //acessa o componente do texto
        story = txt.text;
        Time.timeScale = 1;

        txt.text = string.Empty;
        story = TextTranslationManager.instance.GetTranslatedValue(key);

    }

    private void OnEnable()
    {
        typeSpeed = 0.01f;
        story = TextTranslationManager.instance.GetTranslatedValue(key);
        Invoke("Start_PlayText", 0.0f);
    }

    private void OnDisable()
    {
        txt.text = string.Empty;
        StopCoroutine("Start_PlayText");
        coroutineFinished = false;
    }

    void Start_PlayText()
    {
        StartCoroutine(PlayText());
    }

    IEnumerator PlayText() //loop que pega ca letra do texto e coloca na tela
    {
        foreach (char letter in story)
        {
            txt.text += letter; //vai compondo o texto ate chegar no tamanho dele
            yield return new WaitForSeconds(typeSpeed);

        }
        coroutineFinished = true;
    }
}
