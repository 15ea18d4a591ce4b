/*
 * Handles main menu navigation: CanvasChanger hides the main canvas and shows the options canvas,
 * Bt_Start loads Map_01, ExitGame quits, and Update lets Cancel or Escape step back one level. The
 * options and new-game canvases go back to the main canvas; the controller, about, credits and
 * settings canvases go back to options.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Buttons : MonoBehaviour
{
    private GameObject firstCanvas;
    private GameObject secondCanvas;

    public GameObject mainCanvas;

    public GameObject optionsCanvas;

    public GameObject aboutCanvas;

    public GameObject creditsCanvas;

    public GameObject controllerCanvas;
    public GameObject settingCanvas;

    public GameObject newGameCanvas;

    


    // Start is called before the first frame update
    void Awake()
    {
        // These are fixed here, so CanvasChanger always moves from main to options.
        firstCanvas = mainCanvas;
        secondCanvas = optionsCanvas;
    }

    public void CanvasChanger(){
        firstCanvas.SetActive(false);
        secondCanvas.SetActive(true);
    }

    
   
    public void Bt_Start(){
        SceneManager.LoadScene("Map_01");
    }

    public void ExitGame(){
        Application.Quit();
    }

    

    // Update is called once per frame
    void Update()
    {
        // Options is checked first. A sub-canvas closed later in the same frame reopens options
        // only after this check has run, so one press of Cancel moves back just one level instead
        // of running on to the main canvas.
        if(optionsCanvas.activeSelf){
            if(Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape)){
                optionsCanvas.SetActive(false);
                mainCanvas.SetActive(true);
            }
        }
        if(controllerCanvas.activeSelf){
            if(Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape)){
                controllerCanvas.SetActive(false);
                optionsCanvas.SetActive(true);
            }
        }

        if(aboutCanvas.activeSelf){
            if(Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape)){
                aboutCanvas.SetActive(false);
                optionsCanvas.SetActive(true);
            }
        }

        if(creditsCanvas.activeSelf){
            if(Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape)){
                creditsCanvas.SetActive(false);
                optionsCanvas.SetActive(true);
            }
        }

        if(settingCanvas.activeSelf){
            if(Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape)){
                settingCanvas.SetActive(false);
                optionsCanvas.SetActive(true);
            }
        }

        // The new-game canvas leads straight back to main, not to options.
        if(newGameCanvas.activeSelf){
            if(Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape)){
                newGameCanvas.SetActive(false);
                mainCanvas.SetActive(true);
            }
        }
    }
}
