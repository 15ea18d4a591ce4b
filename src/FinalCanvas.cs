/*
 * Button handler that returns to the main menu by loading the "Menu" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FinalCanvas : MonoBehaviour
{
    public void ReturnToMain(){
        SceneManager.LoadScene("Menu");
    }
}
