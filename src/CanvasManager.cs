/*
 * Hides its own GameObject again every time it becomes enabled.
 */
using UnityEngine;

public class CanvasManager : MonoBehaviour
{
    void OnEnable()
    {
        if(gameObject.activeSelf)
		{
			gameObject.SetActive(false);
		}
    }
}
