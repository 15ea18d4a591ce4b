/*
 * UI callbacks: one hides a canvas, the other swaps two objects by disabling toDeactivate and
 * enabling toActivate.
 */
using UnityEngine;

public class SpecificButtons : MonoBehaviour
{
    public GameObject canvas;
    public GameObject toActivate;
    public GameObject toDeactivate;
    public void CanvasDeactivator()
    {
        canvas.SetActive(false);
    }

    public void CanvasChanger()
    {
        toDeactivate.SetActive(false);
        toActivate.SetActive(true);
    }
}
