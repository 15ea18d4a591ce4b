/*
 * Keeps this object alive across scene loads. After every scene load it clears the shared pause
 * flag and sets Time.timeScale back to 1, so a scene entered from the pause menu does not start
 * frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    GameObject pauseObject;
    static LevelManager manager;

    // Start is called before the first frame update
    void Awake()
    {
        pauseObject = GameObject.FindGameObjectWithTag("PauseObject");

        if (manager == null)
        {
            manager = this;
        }
        else if (manager != null)
        {
            Destroy(gameObject);
        }

        // Without this, the object and its sceneLoaded subscription would be removed on the next
        // load.
        DontDestroyOnLoad(gameObject);
    }

    void OnEnable()
    {
        // OnDisable removes the same handler, so each subscription is matched by an
        // unsubscription.
        SceneManager.sceneLoaded += OnLevelFinishedLoading;
    }

    void OnDisable()
    {
        SceneManager.sceneLoaded -= OnLevelFinishedLoading;
    }

    void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode)
    {
        PauseController.paused = false;
        Time.timeScale = 1;
    }
}
