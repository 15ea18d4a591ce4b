/*
 * Declares a component whose Awake and Update do nothing.
 */
using UnityEngine;

public class UILanguageManager : MonoBehaviour
{
    private void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
