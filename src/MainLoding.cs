using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainLoding : MonoBehaviour
{
    AsyncOperation async;
    int skip;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadCount());
    }

    // Update is called once per frame
    void Update()
    {
     
    }
    IEnumerator Load()
    {
        async = SceneManager.LoadSceneAsync("Main");
        while (!async.isDone)
        {
            yield return true;
        }

    }
    IEnumerator LoadCount()
    {
        // The half-second wait keeps this scene on screen briefly before Main starts loading.
        yield return new WaitForSeconds(0.5f);       
        StartCoroutine(Load());
    }
}
