/*
 * Waits 50 frames, then loads a scene asynchronously based on the PlayerPrefs "scene" value. 0 or
 * a missing value loads Park, 3 loads City, and any other value loads Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadEvt : MonoBehaviour
{
    AsyncOperation async;
    int i;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    System.Collections.IEnumerator Load() {
        if (PlayerPrefs.GetInt("scene", 0) == 0)
        {
            async = SceneManager.LoadSceneAsync("Park");
        }
        else if (PlayerPrefs.GetInt("scene", 0) == 1)
        {
            async = SceneManager.LoadSceneAsync("Main");
        }
        else if (PlayerPrefs.GetInt("scene", 0) == 2) {
            async = SceneManager.LoadSceneAsync("Main");
        }
        else if(PlayerPrefs.GetInt("scene", 0) == 3){
            async = SceneManager.LoadSceneAsync("City");
        }
        else {
            async = SceneManager.LoadSceneAsync("Main");
        }
        // Yields one frame at a time until the scene load completes.
        while (!async.isDone)
        {
            yield return true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        i++;
        // i keeps growing past 50, so the coroutine starts only once.
        if (i == 50)
        {
            StartCoroutine(Load());
        }
    }
}
