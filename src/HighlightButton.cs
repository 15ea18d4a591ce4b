/*
 * Selects botao in the current EventSystem on Awake and on each enable, so menu navigation starts
 * on that button.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HighlightButton : MonoBehaviour
{
    public GameObject botao;
    void Awake()
    {
        EventSystem.current.SetSelectedGameObject(botao);
        
    }

    void OnEnable()
    {
        if(gameObject.activeSelf)
		{
			EventSystem.current.SetSelectedGameObject(botao);
		}
    }
}
