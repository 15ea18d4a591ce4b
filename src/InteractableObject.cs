/*
 * Exposes myUnityEvent for wiring in the inspector. Awake creates an empty event if none is set,
 * so DoAction can always invoke it and log.
 */
using UnityEngine;
using UnityEngine.Events;

public class InteractableObject : MonoBehaviour
{
    public UnityEvent myUnityEvent;
    
    void Awake()
    {
        if (myUnityEvent == null){
            myUnityEvent = new UnityEvent();
            Debug.Log("Evento criado");
        }
    }

    public void DoAction() 
    {
        myUnityEvent.Invoke();
        Debug.Log("Evento Disparado");
    }
}
