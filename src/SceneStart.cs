using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneStart : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(GoToMenu());
        IEnumerator GoToMenu()
        {
            while(!TranslationManager.instance.GetIsReady() || !TextTranslationManager.instance.GetIsReady()) { yield return null; } //espera até a tradução estar pronta

            SceneManager.LoadScene("Menu"); //depois que tiver carregado a tradução carrega a 1a cena
        }
    }
}
