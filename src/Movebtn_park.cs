/*
 * Runs the park scene's menu and shop panels and a trash counter. Each public method is a button
 * handler that toggles one panel by an int flag (0 closed, 1 open). Unlike the city scene, closes
 * here only hides panels and leaves flags and btn_close alone, so every handler resets the other
 * flags itself. Start and Update read "trashnum" and "trash" from PlayerPrefs to choose the trash
 * sprite, and memoTrashOpen pays a reward and zeroes both keys once the count reaches 100.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;
using System;

public class Movebtn_park : MonoBehaviour {
    public GameObject btn_menu;
    public GameObject option;
    public GameObject info;
    public GameObject tvads;
    public GameObject helpImgBtn;
    public GameObject helpShopBtn;
    public GameObject parkShop;
    int ckHelp = 0;
    int ckShopHelp = 0;
    int menuOp = 0;
    int upOp = 0;
    int infoOp = 0;
    int pShopOp = 0;

    public Text changeTxt;
    public GameObject btn_close;
    public GameObject btn_closeGU;
    /// <summary>
    /// Indexed directly by the stored "trash" value, plus index 5 for the full state, so it must
    /// hold an element for every value that key can take.
    /// </summary>
    public Sprite[] spr_trash;
    public GameObject trashB;
    int item_num=0;
    /// <summary>
    /// Read only in Start and cleared in memoTrashOpen, so a change to "trashnum" made elsewhere
    /// during the scene is seen only after the scene reloads.
    /// </summary>
    int iTrash=0;
    public GameObject memoTrash;
    public GameObject ausureReturnImg;





    public static int opOp = 0;

    void Start()
    {
        // Stores 1 as the current scene; goRoom relies on this and doesn't set it again.
        PlayerPrefs.SetInt("scene",1);
        // A missing key reads as 0, so help shows until setActiveHelp writes 1000.
        if (PlayerPrefs.GetInt("onepark") == 0)
        {
            helpImgBtn.SetActive(true);
            ckHelp = 1;
        }

        iTrash = PlayerPrefs.GetInt("trashnum",0);
        // At 100 the full sprite is fixed here and Update stops overwriting it.
        if (iTrash == 100)
        {
            trashB.GetComponent<SpriteRenderer>().sprite = spr_trash[5];
        }

    }

    void Update()
    {
        PlayerPrefs.SetString("outtime", DateTime.Now.ToString());
        if (iTrash==100)
        {
            return;
        } else
        {
            // Re-read every frame, so the sprite follows changes to "trash" without a reload.
            item_num = PlayerPrefs.GetInt("trash");
            trashB.GetComponent<SpriteRenderer>().sprite = spr_trash[item_num];
        }
        
        
    }

    public void menuOpen()
    {
        if (menuOp==0)
        {
            btn_menu.SetActive(true);
            menuOp = 1;
        } else
        {
            // closes here leaves btn_close as it was, so hiding it and clearing every flag is done
            // by this branch.
            closes();
            btn_menu.SetActive(false);
            btn_close.SetActive(false);
            menuOp = 0;
            upOp = 0;
            opOp = 0;
            infoOp = 0;
            pShopOp = 0;
        }
    }

    public void infoOpen()
    {
        if (infoOp==0)
        {
            closes();
            info.SetActive(true);
            upOp = 0;
            opOp = 0;
            infoOp = 1;
            pShopOp = 0;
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
            upOp = 0;
            pShopOp = 0;
            opOp = 1;
        }
        else
        {
            option.SetActive(false);
            btn_close.SetActive(false);
            opOp = 0;
        }
    }

    public void parkShopOpen()
    {
        if (pShopOp == 0)
        {
            closes();
            btn_close.SetActive(true);
            parkShop.SetActive(true);
            upOp = 0;
            opOp = 0;
            infoOp = 0;
            pShopOp = 1;
        }
        else
        {
            parkShop.SetActive(false);
            btn_close.SetActive(false);
            pShopOp = 0;
        }
    }

    public void setActiveHelp()
    {
        if (ckHelp == 0)
        {
            helpImgBtn.SetActive(true);
            btn_close.SetActive(false);
            ckHelp = 1;
        } else if (ckHelp == 1)
        {
            helpImgBtn.SetActive(false);
            btn_close.SetActive(true);
            ckHelp = 0;
            // On the first visit the close button stays hidden after help is dismissed, and 1000
            // marks help as seen.
            if (PlayerPrefs.GetInt("onepark") == 0)
            {
                btn_close.SetActive(false);
                PlayerPrefs.SetInt("onepark", 1000);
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

    public void btnClose()
    {
        closes();
        infoOp = 0;
        pShopOp = 0;
        upOp = 0;
        opOp = 0;
        btn_close.SetActive(false);
    }

    public void ausureGoRoom()
    {
        btnClose();
        ausureReturnImg.SetActive(true);
    }

    public void goRoomNo()
    {
        ausureReturnImg.SetActive(false);
    }

    /// <summary>
    /// PlayerPrefs.Save writes out the coin and counter changes made in memoTrashOpen before the
    /// scene changes.
    /// </summary>
    public void goRoom()
    {
        PlayerPrefs.Save();
        SceneManager.LoadScene("Load");
    }

    public void tvOpen()
    {
        closes();
        infoOp = 0;
        pShopOp = 0;
        upOp = 0;
        opOp = 0;
        btn_close.SetActive(true);
        tvads.SetActive(true);
    }

    public void memoTrashOpen()
    {
        // Does nothing until the counter has reached 100.
        if (iTrash == 100)
        {
            closes();
            btn_close.SetActive(true);
            memoTrash.SetActive(true);
            // Zeroing both keys and iTrash makes Update go back to sprite 0 and stops the reward
            // from being paid twice.
            PlayerPrefs.SetInt("trashnum", 0);
            PlayerPrefs.SetInt("trash", 0);
            iTrash = 0;
            // Adds 20 coins, e.g. 40 becomes 60; it is written to disk only when PlayerPrefs.Save
            // runs, as in goRoom.
            PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 20);
        }
    }



    /// <summary>
    /// Hides panels only; memoTrash is included so any opener clears the reward note.
    /// </summary>
    void closes()
    {
        memoTrash.SetActive(false);
        tvads.SetActive(false);
        option.SetActive(false);
        parkShop.SetActive(false);
        info.SetActive(false);
    }
}
