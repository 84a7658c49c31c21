/*
 * Locks a Unity Ads button for five minutes after a timestamp saved in PlayerPrefs under "Times".
 * Update recomputes the elapsed time every frame and switches the button and the two TV visuals. A
 * finished ad restamps "Times" and sets the talk count to 5, which restarts the lock.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
public class AdsShow : MonoBehaviour
{
    public Button _BtnUnityAds;
    int timeSeeded;
    public GameObject tvImg;
    public Animator tvAni;
    private ShowOptions _ShowOpt = new ShowOptions();
    public static int adKind = 0;
    DateTime now;
    DateTime lastDateTimenow;
    string lastTimem;
    int ag;
    int agb;
    public GameObject delBtn;
    void Awake()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        _ShowOpt.resultCallback = OnAdsShowResultCallBack;
    }
    void OnAdsShowResultCallBack(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            tvImg.SetActive(true);
            tvAni.gameObject.SetActive(false);
            lastDateTimenow = DateTime.Now;
            PlayerPrefs.SetString("Times", lastDateTimenow.ToString());
            PlayerPrefs.SetInt("talk", 5);
            upgrade.talk = 5;
        }
        else if (result == ShowResult.Failed)
        {
            AndroidDialogAndToastBinding.instance.toastShort("현재 광고 지연 중으로 나중에 다시 시도해주시길 바랍니다.");
        }
    }
    void Update()
    {
        // The "nums" flag makes the first run stamp "Times" with the current time, so a fresh
        // install starts locked.
        timeSeeded = PlayerPrefs.GetInt("nums", 0);
        if (timeSeeded == 0)
        {
            lastDateTimenow = System.DateTime.Now;
            PlayerPrefs.SetString("Times", lastDateTimenow.ToString());
            PlayerPrefs.SetInt("nums", 1);
        }
        now = new System.DateTime(1980, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        lastTimem = PlayerPrefs.GetString("Times", now.ToString());
        // A missing or unparsable timestamp falls back to 1980, which makes the elapsed time huge
        // and leaves the button unlocked.
        DateTime lastDatem = DateTime.TryParse(lastTimem, out lastDatem) ? lastDatem : now;
        TimeSpan comparem = DateTime.Now - lastDatem;

        ag = (int)comparem.TotalMinutes;
        agb = (int)comparem.TotalSeconds;
        // agb becomes 59 minus the seconds within the current minute. For example, 3 min 10 s
        // elapsed gives ag = 1 and agb = 49.
        agb = agb - ((agb / 60) * 60);
        agb = 59 - agb;
        ag = 4 - ag;

        // Unlocks only after at least five whole minutes have passed, since then ag = 4 - 5 = -1.
        if (ag < 0)
        {

            _BtnUnityAds.interactable = Advertisement.IsReady();
            _BtnUnityAds.interactable = true;
            tvAni.gameObject.SetActive(true);
            tvImg.SetActive(false);
            lastDateTimenow = System.DateTime.Now;

        }
        else
        {
            _BtnUnityAds.interactable = false;
            tvAni.gameObject.SetActive(false);
            tvImg.SetActive(true);
        }

    }

   
   

    public void OnBtnUnityAds()
    {

        if (Advertisement.IsReady())
        {
            Advertisement.Show(null, _ShowOpt);
        }
        else {

            AndroidDialogAndToastBinding.instance.toastShort("24시간 기준 광고가 모두 소진 또는 인터넷이 불안정합니다");
        }
    }
    public void closeDelBtn()
    {
        delBtn.SetActive(false);
    }
}
