using UnityEngine;

public class InitialCanvas : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetButtonDown("Cancel")){
            Object.Destroy(gameObject);
        }
    }

    public void DestroyCanvas(){
        Object.Destroy(gameObject);
    }
}
