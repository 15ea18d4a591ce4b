using UnityEngine;

public class AlternativeButtons : MonoBehaviour
{
    public GameObject inventoryCanvas;
    public GameObject pauseCanvas;
    
    public void Activator(){
        inventoryCanvas.SetActive(true);
    }

    public void DeActivator(){
        if(pauseCanvas.activeSelf == false){
            Time.timeScale = 1;
        }
        inventoryCanvas.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(pauseCanvas.activeSelf == false){
            if(inventoryCanvas.activeSelf == false){
                if(Input.GetKeyDown(KeyCode.I) || Input.GetButtonDown("Y")){
                    inventoryCanvas.SetActive(true);
                    Time.timeScale = 0;
                    // Returning stops the block below from seeing the canvas now active and
                    // closing it again on the same key press.
                    return;
                }
            }

            if(inventoryCanvas.activeSelf == true){
                if(Input.GetKeyDown(KeyCode.I) || Input.GetButtonDown("Y")){
                    inventoryCanvas.SetActive(false);
                    Time.timeScale = 1;

                }
            }
        }
        
    }
}
