/*
 * Opens a paper view by instantiating the PaperItems/paperName prefab from Resources. Every frame
 * it disables its Button while any object tagged PaperCanvas exists, so a second paper cannot be
 * opened on top.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryItemButton : MonoBehaviour
{
    public string paperName;

    private GameObject paperCanvas;
    void Awake()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        paperCanvas = GameObject.FindGameObjectWithTag("PaperCanvas");
        if(paperCanvas != null){
            gameObject.GetComponent<Button>().interactable = false;
        }
        else{
            gameObject.GetComponent<Button>().interactable = true;
        }
    }

    public void CanvasInstantiator(){
        GameObject paper = Resources.Load<GameObject>("PaperItems/" + paperName);
        Instantiate(paper);
    }
}
