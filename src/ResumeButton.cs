/*
 * Button handler that clears the shared pause flag and restores normal time.
 */
using UnityEngine;


public class ResumeButton : MonoBehaviour{

    //UnPause function
    public void Resume()
    {
        PauseController.paused = false;
        Time.timeScale = 1;
    }
}
