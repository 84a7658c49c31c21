/*
 * Runs the city scene's menu and shop panels: each public method is a button handler that toggles
 * one panel, with an int flag per panel (0 closed, 1 open) choosing between opening and closing.
 * Opening a panel first calls closes, which hides every panel, resets every flag, clears eatTalk
 * and switches btn_close on; the handler then shows its own panel and sets its flag. Start records
 * the scene number, shows help on a first visit and applies a one-time coin charge. Update stamps
 * the current time into PlayerPrefs every frame, and goRoom leaves through the "Load" scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class Movebtn_city : MonoBehaviour {
    public GameObject btn_menu;
    public GameObject option;
    public GameObject info;
    public GameObject tvads;
    public GameObject helpImgBtn;
    public GameObject helpShopBtn;
    public GameObject bunsik;
    public GameObject cafe;
    public GameObject store;
    public GameObject autodoorBtn;
    public GameObject quesImg;
    public GameObject howmuchImg;
    public GameObject ihavenomoeny;
    public Animator autodoorAni;
    public Text eatTalk;
    /// <summary>
    /// 1 while the help image is showing, 0 otherwise; Start sets it to 1 when it shows help on a
    /// first visit, so the first tap in setActiveHelp hides it.
    /// </summary>
    int ckHelp = 0;
    int ckShopHelp = 0;
    int menuOp = 0;
    int infoOp = 0;
    int cStoreOp = 0;
    /// <summary>
    /// Static, so every instance shares it and other classes can read or reset it; closes puts it
    /// back to 0.
    /// </summary>
    public static int cBunsikOp = 0;
    public static int cCafeOp = 0;
    public GameObject btn_close;
    int item_num = 0;
    public GameObject ausureReturnImg;
    public GameObject opentodayImg;





    public static int opOp = 0;


    void Start()
   {
        // Stores 2 as the current scene; goRoom writes 1 before leaving.
        PlayerPrefs.SetInt("scene",2);
        // GetInt returns 0 for a missing key, so help shows until setActiveHelp writes 1000.
        if (PlayerPrefs.GetInt("onecity") == 0)
        {
            helpImgBtn.SetActive(true);
            ckHelp = 1;
        }


        // One-time charge: with the flag at 1, coin 350 becomes 250, the flag is cleared and
        // saved, so reloading this scene doesn't charge again.
        if (PlayerPrefs.GetInt("gocitysuccess") == 1)
        {
            upgrade.heart = PlayerPrefs.GetInt("coin");
            upgrade.heart -= 100;
            PlayerPrefs.SetInt("coin", upgrade.heart);
            PlayerPrefs.SetInt("gocitysuccess", 0);
            PlayerPrefs.Save();
        }
    }

    void Update()
    {
        // DateTime.ToString uses the current culture's format, so whatever parses "outtime" must
        // use the same culture.
        PlayerPrefs.SetString("outtime", DateTime.Now.ToString());
    }




    public void menuOpen()
    {
        if (menuOp==0)
        {
            btn_menu.SetActive(true);
            menuOp = 1;
        } else
        {
            // closes switches btn_close on, so it has to come before the line that switches it
            // off.
            closes();
            btn_menu.SetActive(false);
            btn_close.SetActive(false);
            menuOp = 0;
            opOp = 0;
            infoOp = 0;
        }
    }

    public void infoOpen()
    {
        if (infoOp==0)
        {
            closes();
            info.SetActive(true);
            opOp = 0;
            infoOp = 1;
            btn_close.SetActive(true);
        }
        else
        {
            info.SetActive(false);
            btn_close.SetActive(false);
            infoOp = 0;
        }
    }

    public void optionOpen()
    {
        if (opOp == 0)
        {
            closes();
            btn_close.SetActive(true);
            option.SetActive(true);
            infoOp = 0;
            opOp = 1;
        }
        else
        {
            option.SetActive(false);
            btn_close.SetActive(false);
            opOp = 0;
        }
    }

    public void setActiveHelp()
    {
        // While help is shown btn_close is hidden; hiding help shows it again.
        if (ckHelp == 0)
        {
            helpImgBtn.SetActive(true);
            btn_close.SetActive(false);
            ckHelp = 1;
        }
        else if (ckHelp == 1)
        {
            helpImgBtn.SetActive(false);
            btn_close.SetActive(true);
            ckHelp = 0;
            // On the first visit the close button stays hidden after help is dismissed, and 1000
            // marks help as seen.
            if (PlayerPrefs.GetInt("onecity") == 0)
            {
                btn_close.SetActive(false);
                PlayerPrefs.SetInt("onecity",1000);
            }
        }
    }

    public void setActiveShopHelp()
    {
        if (ckShopHelp == 0)
        {
            helpShopBtn.SetActive(true);
            btn_close.SetActive(false);
            ckShopHelp = 1;
        }
        else if (ckShopHelp == 1)
        {
            helpShopBtn.SetActive(false);
            btn_close.SetActive(true);
            ckShopHelp = 0;
        }
    }

    /// <summary>
    /// Same reset as closes, but leaves btn_close hidden instead of shown.
    /// </summary>
    public void btnClose()
    {
        closes();
        infoOp = 0;
        opOp = 0;
        btn_close.SetActive(false);
    }

    /// <summary>
    /// Clears all panels before asking for confirmation; goRoomNo dismisses the prompt and goRoom
    /// carries it out.
    /// </summary>
    public void ausureGoRoom()
    {
        btnClose();
        ausureReturnImg.SetActive(true);
    }

    public void goRoomNo()
    {
        ausureReturnImg.SetActive(false);
    }



    public void goRoom()
    {
        // Copies "rain" (0 when unset) into "llastwaterr" before the scene changes.
        PlayerPrefs.SetInt("llastwaterr", PlayerPrefs.GetInt("rain", 0));
        PlayerPrefs.SetInt("scene", 1);
        PlayerPrefs.Save();
        SceneManager.LoadScene("Load");
    }

    public void tvOpen()
    {
        closes();
        infoOp = 0;
        opOp = 0;
        btn_close.SetActive(true);
        tvads.SetActive(true);
    }


    /// <summary>
    /// Doesn't touch btn_menu, the help images, ausureReturnImg or the door objects, so those keep
    /// their state.
    /// </summary>
    void closes()
    {
        opentodayImg.SetActive(false);
        tvads.SetActive(false);
        option.SetActive(false);
        bunsik.SetActive(false);
        info.SetActive(false);
        cafe.SetActive(false);
        store.SetActive(false);
        btn_close.SetActive(true);
        quesImg.SetActive(false);
        cStoreOp = 0;
        cCafeOp = 0;
        opOp = 0;
        infoOp = 0;
        cBunsikOp = 0;
        eatTalk.text = string.Empty;
        ihavenomoeny.SetActive(false);
        howmuchImg.SetActive(false);
    }

    /// <summary>
    /// Because the flag is static, if another class resets it to 0 while the panel is open, the
    /// next tap runs closes and reopens instead of closing.
    /// </summary>
    public void bunsikOpen()
    {
        if (cBunsikOp == 0)
        {
            closes();
            bunsik.SetActive(true);
            cBunsikOp = 1;
        }
        else
        {
            bunsik.SetActive(false);
            btn_close.SetActive(false);
            cBunsikOp = 0;
        }
    }

    public void cafeOpen()
    {
        if (cCafeOp == 0)
        {
            closes();
            cafe.SetActive(true);
            cCafeOp = 1;
        }
        else
        {
            cafe.SetActive(false);
            btn_close.SetActive(false);
            cCafeOp = 0;
        }
    }

    public void storeOpen()
    {
        if (cStoreOp == 0)
        {
            closes();
            store.SetActive(true);
            // The door animation object replaces the door button until waitdoor swaps them back.
            autodoorAni.gameObject.SetActive(true);
            autodoorBtn.SetActive(false);
            // Started by name, so the coroutine method must keep the name "waitdoor".
            StartCoroutine("waitdoor");
            cStoreOp = 1;
        }
        else
        {
            store.SetActive(false);
            btn_close.SetActive(false);
            cStoreOp = 0;
        }
    }

    IEnumerator waitdoor()
    {
        yield return new WaitForSeconds(1.5f);
        autodoorAni.gameObject.SetActive(false);
        autodoorBtn.SetActive(true);
    }

    /// <summary>
    /// Shows the image without calling closes; closes hides it again.
    /// </summary>
    public void openToday()
    {
        opentodayImg.SetActive(true);
    }
}
