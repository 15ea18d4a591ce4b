/*
 * Holds a font and a GUIStyle and defines no behaviour.
 */
using UnityEngine;

public class GameTimeController : MonoBehaviour
{

    public Font fonte;
    private GUIStyle estilo = new GUIStyle();
}
