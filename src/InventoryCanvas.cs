using UnityEngine;

public class InventoryCanvas : MonoBehaviour
{
    public GameObject canvas;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(gameObject.activeSelf){
            if(Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.I)){
                Object.Destroy(gameObject);
            }
        }
    }

    public void CloseCanvas(){
        Object.Destroy(canvas);
    }
}
