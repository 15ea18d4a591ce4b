/*
 * Toggles the pause menu with Escape or the Pause button and freezes game time while paused. The
 * static paused flag is shared with ResumeButton and LevelManager, and Update copies it onto
 * pauseObject every frame, so a change made elsewhere shows on the next frame. While the inventory
 * is open nothing here reacts. While options or controls are open, Escape or Cancel returns to the
 * pause canvas instead of toggling pause.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class PauseController : MonoBehaviour
{
    public GameObject pauseObject;
    public GameObject pauseCanvas;
    public GameObject optionsCanvas;
    public GameObject controlsCanvas;
    public GameObject inventoryCanvas;

    float gameTime;
    public static int seconds;
    public static int minutes;
    public static int hours;

    public static string gameTimerString;

    public static bool paused = false;

    void Update () {
        
        PauseCheck ();

        pauseObject.SetActive (paused);

    }

	void PauseCheck(){
        if (inventoryCanvas.activeSelf == false)
        {
            if (optionsCanvas.activeSelf == false && controlsCanvas.activeSelf == false)
            {
                if (Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Pause"))
                {
                    paused = !paused;
                    // A timeScale of 0 stops movement and physics driven by Time.deltaTime until
                    // play resumes.
                    Time.timeScale = paused ? 0 : 1;
                }
            }
            // The toggle check already ran this frame while options was still open, so the press
            // that closes options does not also unpause.
            if (optionsCanvas.activeSelf == true)
            {
                if (Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape))
                {
                    optionsCanvas.SetActive(false);
                    pauseCanvas.SetActive(true);
                }
            }
            if (controlsCanvas.activeSelf == true)
            {
                if (Input.GetButtonDown("Cancel") || Input.GetKeyDown(KeyCode.Escape))
                {
                    controlsCanvas.SetActive(false);
                    pauseCanvas.SetActive(true);
                }
            }
        }
    }
}
