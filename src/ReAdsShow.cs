/*
 * Initializes Unity Ads at scene start with the serialized game ID and test-mode flag, skipping it
 * when ads are unsupported or already initialized.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ReAdsShow : MonoBehaviour
{
    [SerializeField]
    bool testMode = false;

    [SerializeField]
    private string androidGameId = "YOUR_ANDROID_GAME_ID";



    void Start()
    {
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(androidGameId, testMode);
        }
    }
}
