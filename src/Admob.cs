/*
 * Shows a full-screen interstitial ad on every 22nd counted click, keeping the click count in
 * PlayerPrefs under "ad" so it carries across restarts. Start creates and loads the ad once,
 * closing the ad reloads it with the same request, and OnDestroy releases it.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class Admob : MonoBehaviour
{
    private AdRequest requestFront;
    private InterstitialAd interstitial;
    int ads;
    void Start()
    {
        if (this.interstitial == null)
        {
            requestFront = new AdRequest.Builder().Build();
            this.interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");

            this.interstitial.AdClosed += EventAdClose;
            this.interstitial.LoadAd(requestFront);
        }              
    }

    public void OnClickAdmobFullAds()
    {
        // Clicks made while no ad is loaded are not counted at all.
        if (this.interstitial.IsLoaded())
        {
            ads = PlayerPrefs.GetInt("ad",0);
            ads++;
            PlayerPrefs.SetInt("ad", ads);
            if (ads == 22)
            {
                this.interstitial.Show();
                ads = 0;
                PlayerPrefs.SetInt("ad", ads);
            }
        }
    }

    void OnDestroy()
    {
        this.interstitial.Destroy();
    }

    private void EventAdClose(object sender, System.EventArgs args)
    {
        this.interstitial.LoadAd(requestFront);
    }
}
