/*
 * Drives the room scene's interface: panels that open and close, two countdowns, a currency
 * exchange, memo pages, a paged help image and several persisted on/off switches. Each panel
 * toggle keeps an int flag (0 closed, 1 open), so one button both opens and closes its panel, and
 * opening one panel hides the others and clears their flags. Update recomputes two countdowns
 * every frame from timestamps saved in PlayerPrefs: a sleep countdown from "sleepgo" and an outing
 * countdown from "outtime". The outing countdown is left in ac, and goOutOpen, goOutGo and
 * goOutGoCity read it from there. Hearts and water are read and written through the static
 * upgrade.heart and upgrade.rain values and the "coin" and "rain" keys.
 */
using System;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Movebtn : MonoBehaviour
{
    public GameObject btn_menu,option,upgrades, outGoodsImg;
    public GameObject info;
    public GameObject gudoc;
    public GameObject tvads;
    public GameObject sleep,night,nightLight,sleepDiaryBtn,sleepDiaryImg,sleepRealImg;
    public GameObject helpImgBtn,helpShopBtn;
    /// <summary>
    /// Each is 0 or 1. setActiveShopHelp flips ckShopHelp and setActiveHelp flips ckHelp.
    /// </summary>
    int ckHelp,ckShopHelp;
    /// <summary>
    /// Open flags for the menu, upgrades, info, gudoc and out-goods panels; each is 0 or 1 and is
    /// flipped by its own open method.
    /// </summary>
    private int menuOp,upOp,infoOp,gudocOp,outGoodsOp;

    public GameObject changeWHimg,changeOKBtn,auSureImg;
    public Text changeTxt;
    /// <summary>
    /// Pending exchange choice: 1 means water to hearts, 2 means hearts to water, 0 means none;
    /// setWaterToHeart acts on it.
    /// </summary>
    int auSureNum;
    public GameObject btn_close,btn_closeGU;
    public GameObject btn_goOut;
    public GameObject collection;
    public Text memoName;
    public Text memo1, memo2, memo3, memo4, memo5, memo6, memo7;
    public GameObject memoImg;

    DateTime now;
    string lastTime;
    /// <summary>
    /// ac and acb are the countdown's remaining leading unit and remaining trailing unit. Update
    /// fills them twice per frame, so between frames they hold the outing countdown.
    /// </summary>
    int ac, acb, ag;
    public GameObject outTimeBtn;
    public Text outTimeTxt;
    /// <summary>
    /// Static, so it is shared by every Movebtn instance; optionOpen flips it, and the other panel
    /// toggles reset it to 0.
    /// </summary>
    public static int opOp = 0;
    public GameObject umblImg, timeImg;
    public Sprite[] spr_um;

    public Text txt_goOut;




    public GameObject alramImg;
    public GameObject switchImg, switchImgNoSlp;
    public GameObject sleepTxt;
    public Sprite[] switchImgs;
    public Text txt_sleepAlram;


    public Animator textCursor;
    public Animator charMotion;
    public Animator charNomlMotion;
    public Animator charMotionGood;

    public GameObject nightStar;
    /// <summary>
    /// Mirrors the "lightck" key: 0 means the night light is on, 1 means it is off.
    /// </summary>
    int ckLight;
    public GameObject faceHelpImg;
    /// <summary>
    /// Face-help image toggle flag, cleared by every panel switch that hides faceHelpImg.
    /// </summary>
    int ckFace;


    /// <summary>
    /// Restores the persisted scene state once at load: light switch, help, diary button, night
    /// overlay and the three check buttons.
    /// </summary>
    void Start()
    {
        ckLight = PlayerPrefs.GetInt("lightck", 0);
        // The "light" level gates the lighting: below 2 both switch images stay hidden, from 2 the
        // night light can show, and from 5 the night star can show too.
        if (PlayerPrefs.GetInt("light", 0) < 2) {
            switchImg.SetActive(false);
            switchImgNoSlp.SetActive(false);
        }
        // A ckLight of 0 maps to sprite index 1 and a ckLight of 1 to index 0; switchLight keeps
        // the same mapping.
        if (ckLight == 0) {
            switchImg.GetComponent<UnityEngine.UI.Image>().sprite = switchImgs[1];
            nightLight.SetActive(true);
            if (PlayerPrefs.GetInt("light", 0) >= 5) {
                nightStar.SetActive(true);
            }
        } else if (ckLight == 1) {
            switchImg.GetComponent<UnityEngine.UI.Image>().sprite = switchImgs[0];
            nightLight.SetActive(false);
            nightStar.SetActive(false);
        }


        // A "one" value of 0 means the help has never been closed, so it opens on first load;
        // helpsClose later stores 1000.
        if (PlayerPrefs.GetInt("one", 0) == 0) { helpImgBtn.SetActive(true); ckHelp = 1; }
        // The diary button is shown here but hidden again below while a sleep is still in
        // progress, so it appears only after the sleep countdown has run out.
        if (PlayerPrefs.GetInt("sleepDiary", 0) == 1) { sleepDiaryBtn.SetActive(true); }

        // Fallback timestamp: when "sleepgo" is missing or fails to parse, the elapsed time
        // becomes decades, so the countdown counts as already expired.
        now = new DateTime(1980,1,1,0,0,0,DateTimeKind.Local);

        lastTime = PlayerPrefs.GetString("sleepgo",now.ToString());

        // ToString and TryParse both use the current culture, so a stored stamp round-trips only
        // under the same culture; when parsing fails, the 1980 fallback is used.
        DateTime lastGoTime = DateTime.TryParse(lastTime, out lastGoTime) ? lastGoTime : now;
        TimeSpan timeDi = DateTime.Now - lastGoTime;

        // Example: 2h15m elapsed gives TotalHours 2.25, so ac = 2, and TotalMinutes 135 gives acb
        // = 135 - 120 = 15, then 59 - 15 = 44 and 5 - 2 = 3, which shows as "03:44". ac goes
        // negative once a full 6 hours have passed.
        ac = (int)timeDi.TotalHours;  
        acb = (int)timeDi.TotalMinutes;    
        acb = acb - (acb/60)*60;
        acb = 59 - acb; 
        ac = 5 - ac;

        // After the sleep has expired, the night overlay is cleared and "sleepmotion" is reset, so
        // the block below does not restore it.
        if(ac < 0) {
            night.SetActive(false);
            alramImg.SetActive(false);
            nightLight.SetActive(false);
            PlayerPrefs.SetInt("sleepmotion",0);
        }
        // While the sleep is still running, the night overlay is rebuilt with the same light and
        // star rules that sleepGo applies.
        if (PlayerPrefs.GetInt("sleepmotion",0) == 1) {
            night.SetActive(true);
            alramImg.SetActive(true);
            sleepDiaryBtn.SetActive(false);
            if (PlayerPrefs.GetInt("light", 0) >= 5) {
                if (ckLight == 0) {
                    nightStar.SetActive(true);
                } else {
                    nightStar.SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("light", 0) >= 2) {
                if (ckLight == 0) {
                    nightLight.SetActive(true);

                } else {
                    nightLight.SetActive(false);

                }
            } else {
                nightLight.SetActive(false);
            }
        }

        // For each of the three check buttons, the stored flag 1 shows sprite index 0 and 0 shows
        // index 1, matching the sprites that the *TrueFalse toggles set.
        cksleepimg = PlayerPrefs.GetInt("sleepbtnck", 0);
        if (cksleepimg == 1) {
            sleepckBtn.GetComponent<Image>().sprite = sleepCKbtnImg[0];
        } else if (cksleepimg == 0) {
            sleepckBtn.GetComponent<Image>().sprite = sleepCKbtnImg[1];
        }

        ckdeskimg = PlayerPrefs.GetInt("deskbtnck", 0);
        if (ckdeskimg == 1) {
            deskckBtn.GetComponent<Image>().sprite = deskCKbtnImg[0];
        } else if (ckdeskimg == 0) {
            deskckBtn.GetComponent<Image>().sprite = deskCKbtnImg[1];
        }

        ckframeimg = PlayerPrefs.GetInt("framebtnck", 0);
        if (ckframeimg == 1) {
            frameckBtn.GetComponent<Image>().sprite = frameCKbtnImg[0];

        } else if (ckframeimg == 0) {
            frameckBtn.GetComponent<Image>().sprite = frameCKbtnImg[1];

        }
        

    }

    /// <summary>
    /// Every frame, the sleep and outing countdowns are recomputed from their saved stamps, the
    /// clock labels and umbrella sprite are refreshed, and a pending close-all request is handled.
    /// </summary>
    void Update()
    {
        now = new System.DateTime(1980, 1, 1, 0, 0, 0, System.DateTimeKind.Local);

        lastTime = PlayerPrefs.GetString("sleepgo", now.ToString());

        DateTime lastGoTime = DateTime.TryParse(lastTime, out lastGoTime) ? lastGoTime : now;
        TimeSpan timeDi = System.DateTime.Now - lastGoTime;

        // Same arithmetic as in Start: whole hours left out of 6 and the minutes left within the
        // current hour.
        ac = (int)(timeDi.TotalHours);
        acb = (int)(timeDi.TotalMinutes);
        acb = acb - (acb / 60) * 60;
        acb = (59 - acb);
        ac = 5 - ac;


        // While asleep, the text cursor and all three character animators are hidden every frame;
        // once the countdown expires, the alarm reads 00:00 and sleepTxt appears.
        if (ac < 0) {
            txt_sleepAlram.text = ("00:00");
            sleepTxt.SetActive(true);
        } else {
            string realTime = string.Format("{0:00}:", ac) + string.Format("{0:00}", acb);
            txt_sleepAlram.text = (realTime);
            textCursor.gameObject.SetActive(false);
            charMotion.gameObject.SetActive(false);
            charNomlMotion.gameObject.SetActive(false);
            charMotionGood.gameObject.SetActive(false);
            sleepTxt.SetActive(false);
            
        }

        // From here on, ac and acb are overwritten with the outing countdown, and that is the
        // value the go-out methods read after this frame.
        now = new System.DateTime(1980, 1, 1, 0, 0, 0, System.DateTimeKind.Local);

        lastTime = PlayerPrefs.GetString("outtime", now.ToString());

        DateTime lastGoOutTime = DateTime.TryParse(lastTime, out lastGoOutTime) ? lastGoOutTime : now;
        TimeSpan timeDic = System.DateTime.Now - lastGoOutTime;

        // Example: 3m20s since "outtime" gives ac = 14 - 3 = 11 and acb = 59 - (200 - 180) = 39,
        // which shows as "11:39". ac goes negative after 15 full minutes.
        ac = (int)(timeDic.TotalMinutes);
        acb = (int)(timeDic.TotalSeconds);
        acb = acb - (acb / 60) * 60;
        acb = (59 - acb);
        ac = 14 - ac;

        // The umbrella shows spr_um[0] once the 15 minutes are over and spr_um[1] while the wait
        // is still running.
        if (ac < 0) {
            umblImg.GetComponent<SpriteRenderer>().sprite = spr_um[0];
        } else {
            umblImg.GetComponent<SpriteRenderer>().sprite = spr_um[1];
        }


        // One-shot request stored in PlayerPrefs: it closes every panel and help, marks the help
        // as seen, then clears the key so it is handled only once.
        if (PlayerPrefs.GetInt("closeImgAll", 0) == 1) {
            changeClose();
            btnClose();
            ckHelp = 0;
            ckShopHelp = 0;
            helpImgBtn.SetActive(false);
            helpShopBtn.SetActive(false);
            PlayerPrefs.SetInt("one", 1000);
            PlayerPrefs.SetInt("closeImgAll", 0);
            
        }

        if (ac < 0) {
            txt_goOut.text = ("00:00");
        } else {
            string realTime = string.Format("{0:00}:", ac) + string.Format("{0:00}", acb);
            txt_goOut.text = (realTime);
        }

    }

    //메뉴 UI
    public void menuOpen()
    {
        // The closing branch hides every panel and resets all open flags, including the static
        // opOp, so the next toggle of any panel starts from closed.
        if (menuOp == 0)
        {
            btn_menu.SetActive(true);
            tvads.SetActive(false);
            btn_goOut.SetActive(false);
            btn_close.SetActive(false);
            collection.SetActive(false);
            menuOp = 1;
        }
        else
        {
            btn_menu.SetActive(false);
            upgrades.SetActive(false);
            option.SetActive(false);
            info.SetActive(false);
            gudoc.SetActive(false);
            tvads.SetActive(false);
            memoImg.SetActive(false);
            btn_close.SetActive(false);
            btn_goOut.SetActive(false);
            faceHelpImg.SetActive(false);
            collection.SetActive(false);
            outGoodsImg.SetActive(false);
            menuOp = 0;
            upOp = 0; opOp = 0; infoOp = 0;
            ckFace = 0; outGoodsOp = 0;
            gudocOp = 0;
        }
    }
    public void infoOpen()
    {
        // Opening info hides the other panels and clears their flags; closing hides only
        // info-related views, because the others were already hidden when it opened.
        if (infoOp == 0)
        {
            info.SetActive(true);
            upgrades.SetActive(false);
            option.SetActive(false);
            gudoc.SetActive(false);
            tvads.SetActive(false);
            memoImg.SetActive(false);
            btn_goOut.SetActive(false);
            collection.SetActive(false);
            outGoodsImg.SetActive(false);
            upOp = 0; opOp = 0; 
            gudocOp = 0; outGoodsOp = 0;
            infoOp = 1;
            btn_close.SetActive(true);
        }
        else
        {
            info.SetActive(false);
            tvads.SetActive(false);
            btn_goOut.SetActive(false);
            btn_close.SetActive(false);
            faceHelpImg.SetActive(false);
            collection.SetActive(false);
            infoOp = 0;
            ckFace = 0;
        }
    }
    public void upgradeOpen()
    {
        // Toggle for the upgrades panel; the close branch also hides the out-goods image and
        // clears outGoodsOp.
        if (upOp == 0)
        {
            btn_close.SetActive(true);
            upgrades.SetActive(true);
            option.SetActive(false);
            info.SetActive(false);
            gudoc.SetActive(false);
            tvads.SetActive(false);
            memoImg.SetActive(false);
            btn_goOut.SetActive(false);
            faceHelpImg.SetActive(false);
            collection.SetActive(false);
            infoOp = 0; ckFace = 0; opOp = 0;
            gudocOp = 0;
            upOp = 1;
        }
        else
        {
            upgrades.SetActive(false);
            tvads.SetActive(false);
            btn_goOut.SetActive(false);
            btn_close.SetActive(false);
            collection.SetActive(false);
            outGoodsImg.SetActive(false);
            outGoodsOp = 0;
            upOp = 0;
        }
    }
    public void optionOpen()
    {
        // Sets or clears the static opOp, so this panel's state is visible to other instances.
        if (opOp == 0)
        {
            btn_close.SetActive(true);
            option.SetActive(true);
            upgrades.SetActive(false);
            info.SetActive(false);
            gudoc.SetActive(false);
            tvads.SetActive(false);
            memoImg.SetActive(false);
            btn_goOut.SetActive(false);
            faceHelpImg.SetActive(false);
            collection.SetActive(false);
            outGoodsImg.SetActive(false);
            outGoodsOp = 0;
            infoOp = 0; ckFace = 0; upOp = 0; 
            gudocOp = 0;
            opOp = 1;
        }
        else
        {
            option.SetActive(false);
            tvads.SetActive(false);
            btn_goOut.SetActive(false);
            btn_close.SetActive(false);
            collection.SetActive(false);
            opOp = 0;
        }
    }

    public void gudocOpen()
    {
        // Toggle for the gudoc panel; the reward below sits in the opening branch only, so closing
        // grants nothing.
        if (gudocOp == 0)
        {
            gudoc.SetActive(true);
            upgrades.SetActive(false);
            option.SetActive(false);
            tvads.SetActive(false);
            info.SetActive(false);
            memoImg.SetActive(false);
            btn_close.SetActive(true);
            btn_goOut.SetActive(false);
            faceHelpImg.SetActive(false);
            collection.SetActive(false);
            outGoodsImg.SetActive(false);
            outGoodsOp = 0;
            infoOp = 0; ckFace = 0; upOp = 0; opOp = 0;
            gudocOp = 1;

            // Runs on every open from the closed state. Each open adds 50 hearts and 500 water and
            // restamps saveGudoc; upgrade.Update then keeps btn_gudoc off for 12 hours from that
            // stamp, so the gift pays once a countdown.
            AdsShow.adKind = 1;
            PlayerPrefs.SetString("saveGudoc", System.DateTime.Now.ToString());
            // The balances are reloaded from PlayerPrefs before adding, so any unsaved in-memory
            // change to upgrade.heart or upgrade.rain is replaced.
            upgrade.heart = PlayerPrefs.GetInt("coin", 0);
            upgrade.rain = PlayerPrefs.GetInt("rain", 0);
            upgrade.heart += 50;
            upgrade.rain += 500;
            PlayerPrefs.SetInt("coin", upgrade.heart);
            PlayerPrefs.SetInt("rain", upgrade.rain);
        }
        else
        {
            gudoc.SetActive(false);
            tvads.SetActive(false);
            btn_goOut.SetActive(false);
            btn_close.SetActive(false);
            collection.SetActive(false);
            gudocOp = 0;
        }
    }
    /// <summary>
    /// Shows the tv panel unconditionally, with no open flag of its own; tvClose hides it together
    /// with the close button.
    /// </summary>
    public void tvOpen()
    {
        btn_close.SetActive(true);
        tvads.SetActive(true);
        collection.SetActive(false);
        option.SetActive(false);
        upgrades.SetActive(false);
        info.SetActive(false);
        gudoc.SetActive(false);
        memoImg.SetActive(false);
        btn_goOut.SetActive(false);
        outGoodsImg.SetActive(false);
        outGoodsOp = 0;
    }

    public void tvClose()
    {
        tvads.SetActive(false);
        btn_close.SetActive(false);
    }

    public void setActiveHelp() {

        if (ckHelp == 0) {
            helpImgBtn.SetActive(true);
            ckHelp = 1;
        }
        else if(ckHelp == 1) {
            helpImgBtn.SetActive(false);
            ckHelp = 0;
        }

    }
    /// <summary>
    /// The shop help and the close button are shown alternately: while the help is visible,
    /// btn_close is hidden.
    /// </summary>
    public void setActiveShopHelp() {
        if (ckShopHelp == 0) {
            helpShopBtn.SetActive(true);
            btn_close.SetActive(false);
            ckShopHelp = 1;
        } else if (ckShopHelp == 1) {
            helpShopBtn.SetActive(false);
            btn_close.SetActive(true);
            ckShopHelp = 0;
        }


    }

    /// <summary>
    /// Dropping the pending choice to 0 makes a later setWaterToHeart exchange nothing.
    /// </summary>
    public void cancelChangeWH() {
        auSureImg.SetActive(false);
        auSureNum = 0;
    }

    /// <summary>
    /// Confirms the exchange chosen by waterToheart or heratTowater. It works on the in-memory
    /// upgrade.rain and upgrade.heart values, then saves both. Example for choice 1: rain 2500 and
    /// heart 7 become 500 and 17. With too little of the source currency, the balances stay as they
    /// are and the other message is shown.
    /// </summary>
    public void setWaterToHeart() {
        if(auSureNum == 1) {
            if (upgrade.rain >= 2000) {
                upgrade.rain -= 2000;
                upgrade.heart += 10;
                PlayerPrefs.SetInt("coin", upgrade.heart);
                PlayerPrefs.SetInt("rain", upgrade.rain);
                changeTxt.text = ("교환되었습니다.");
                changeOKBtn.SetActive(true);
            } else {
                changeTxt.text = ("수량이 부족합니다.");
                changeOKBtn.SetActive(true);
            }
        }  else if (auSureNum == 2) {
            if (upgrade.heart >= 20) {
                upgrade.heart -= 20;
                upgrade.rain += 1000;
                PlayerPrefs.SetInt("coin", upgrade.heart);
                PlayerPrefs.SetInt("rain", upgrade.rain);
                changeTxt.text = ("교환되었습니다.");
                changeOKBtn.SetActive(true);
            } else {
                changeTxt.text = ("수량이 부족합니다.");
                changeOKBtn.SetActive(true);
            }
        }

        // Both labels are refreshed from PlayerPrefs on every call, even when nothing was
        // exchanged.
        waterStr = "" + PlayerPrefs.GetInt("rain", 0);
        heartStr = "" + PlayerPrefs.GetInt("coin", 0);
        waterTxt.text = waterStr;
        heartTxt.text = heartStr;
    }
    /// <summary>
    /// Only records the choice and shows the confirmation image; the trade itself happens in
    /// setWaterToHeart.
    /// </summary>
    public void waterToheart() {
        auSureImg.SetActive(true);
        auSureNum = 1;
    }

    public void heratTowater() {
        auSureImg.SetActive(true);
        auSureNum = 2;
    }

    /// <summary>
    /// Fills the exchange labels from the saved balances before showing the exchange image, so they
    /// are current even if changed elsewhere.
    /// </summary>
    public void changeOpen() {
        waterStr = "" + PlayerPrefs.GetInt("rain", 0);
        heartStr = "" + PlayerPrefs.GetInt("coin", 0);
        waterTxt.text = waterStr;
        heartTxt.text = heartStr;
        collection.SetActive(false);
        changeWHimg.SetActive(true);
        gudoc.SetActive(false);
        upgrades.SetActive(false);
        option.SetActive(false);
        tvads.SetActive(false);
        info.SetActive(false);
        memoImg.SetActive(false);
        btn_close.SetActive(false);
        btn_goOut.SetActive(false);
    }

    /// <summary>
    /// Hides the exchange and confirmation images with all other panels, but leaves the open flags
    /// untouched; btnClose resets those.
    /// </summary>
    public void changeClose() {
        collection.SetActive(false);
        auSureImg.SetActive(false);
        changeWHimg.SetActive(false);
        gudoc.SetActive(false);
        upgrades.SetActive(false);
        option.SetActive(false);
        tvads.SetActive(false);
        info.SetActive(false);
        memoImg.SetActive(false);
        btn_close.SetActive(false);
        btn_goOut.SetActive(false);
    }

    public void finishChange() {
        changeOKBtn.SetActive(false);
    }

    /// <summary>
    /// General close: hides every panel and resets all open flags, so the next toggle of any panel
    /// opens it.
    /// </summary>
    public void btnClose() {
        collection.SetActive(false);
        gudoc.SetActive(false);
        upgrades.SetActive(false);
        option.SetActive(false);
        tvads.SetActive(false);
        info.SetActive(false);
        btn_goOut.SetActive(false);
        sleepDiaryImg.SetActive(false);
        faceHelpImg.SetActive(false);
        outGoodsImg.SetActive(false);
        infoOp = 0; ckFace = 0; gudocOp = 0;
        upOp = 0; opOp = 0; outGoodsOp = 0;
        btn_close.SetActive(false);
    }

    /// <summary>
    /// Clears every panel first, then decides what to show from the affection level and the outing
    /// countdown left in ac by Update.
    /// </summary>
    public void goOutOpen() {
        infoOp = 0; ckFace = 0; gudocOp = 0;
        upOp = 0; opOp = 0;
        outGoodsImg.SetActive(false);
        outGoodsOp = 0;
        collection.SetActive(false);
        faceHelpImg.SetActive(false);
        btn_close.SetActive(false);
        tvads.SetActive(false);
        option.SetActive(false);
        upgrades.SetActive(false);
        info.SetActive(false);
        gudoc.SetActive(false);

        // A "likelv" below 5 always shows the not-yet message, whatever the countdown says.
        if (PlayerPrefs.GetInt("likelv",0) >= 5) {
            // ac < 0 means at least 15 minutes have passed since the last "outtime" stamp.
            if (ac < 0) {
                btn_goOut.SetActive(true);
                btn_close.SetActive(true);
                tvads.SetActive(false);
                option.SetActive(false);
                upgrades.SetActive(false);
                info.SetActive(false);
                gudoc.SetActive(false);
                memoImg.SetActive(false);
                timeImg.SetActive(false);
            } else {
                timeImg.SetActive(true);
                outTimeBtn.SetActive(true);
                outTimeTxt.text = ("돌아온지 얼마 안되었다.\n우산이 마르면 가자.");
            }
        } else {
            timeImg.SetActive(false);
            outTimeBtn.SetActive(true);
            outTimeTxt.text = ("별로 나가고 싶지 않은 것 같다.\n더 친해지면 나갈지도 모른다.");
        }
    }

    /// <summary>
    /// Shows the sleep panel; the sleep itself starts only when sleepGo is called.
    /// </summary>
    public void sleepOpen() {
        sleep.SetActive(true);
        upgrades.SetActive(false);
        option.SetActive(false);
        info.SetActive(false);
        gudoc.SetActive(false);
        tvads.SetActive(false);
        memoImg.SetActive(false);
        btn_close.SetActive(false);
        btn_goOut.SetActive(false);
        collection.SetActive(false);
    }
    public void sleepClose() {
        sleep.SetActive(false);
        sleepRealImg.SetActive(false);
    }
    /// <summary>
    /// Starts the sleep: stamping "sleepgo" begins the countdown that Update and Start measure, and
    /// "sleepmotion" = 1 lets Start rebuild the night overlay after a reload.
    /// </summary>
    public void sleepGo() {
        PlayerPrefs.SetString("sleepgo", System.DateTime.Now.ToString());
        night.SetActive(true);
        alramImg.SetActive(true);
        PlayerPrefs.SetInt("sleepmotion", 1);
        PlayerPrefs.SetInt("sleeponeck", 1);
        sleepDiaryBtn.SetActive(false);
        // Setting "sleepDiary" makes Start show the diary button on a later load, once the sleep
        // has expired.
        PlayerPrefs.SetInt("sleepDiary", 1);
        // Star and light rules: the star needs light ≥ 5, the night light needs light ≥ 2, and
        // both need the switch on (ckLight 0).
        if (PlayerPrefs.GetInt("light", 0) >= 5) {
            if (ckLight == 0) {
                nightStar.SetActive(true);
            } else {
                nightStar.SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("light", 0) >= 2) {
            if (ckLight == 0) {
                nightLight.SetActive(true);

            } else {
                nightLight.SetActive(false);

            }
        } else {
            nightLight.SetActive(false);
        }

    }
    public void sleepRealll() {
        sleepRealImg.SetActive(true);
        

    }
    /// <summary>
    /// Clearing the key stops Start from offering the diary button again until the next sleepGo.
    /// </summary>
    public void sleepDiary() {
        PlayerPrefs.SetInt("sleepDiary", 0);
        sleepDiaryBtn.SetActive(false);
    }

    /// <summary>
    /// Costs 100 hearts, reloaded from PlayerPrefs. On success, "outtime" is stamped, which
    /// restarts the 15-minute wait, and the "Load" scene is loaded. If the wait is still running,
    /// the out-time box opens with whatever text it already holds.
    /// </summary>
    public void goOutGo() {
        if (ac < 0) {
            upgrade.heart = PlayerPrefs.GetInt("coin", 0);
            if (upgrade.heart >= 100) {
                upgrade.heart -= 100;
                PlayerPrefs.SetInt("coin", upgrade.heart);
                PlayerPrefs.SetString("outtime", System.DateTime.Now.ToString());
                SceneManager.LoadSceneAsync("Load");
            } else {
                outTimeBtn.SetActive(true);
                outTimeTxt.text = ("마음이 부족하다.");
            }

        } else {
            outTimeBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Checks the same 100-heart threshold but deducts nothing here; it stores "gocitysuccess" = 1
    /// and "scene" = 3 before loading "Load".
    /// </summary>
    public void goOutGoCity() {
        if (ac < 0) {
            upgrade.heart = PlayerPrefs.GetInt("coin", 0);
            if (upgrade.heart >= 100) {
                PlayerPrefs.SetInt("gocitysuccess", 1);
                PlayerPrefs.SetString("outtime", System.DateTime.Now.ToString());
                PlayerPrefs.SetInt("scene", 3);
                SceneManager.LoadSceneAsync("Load");
            } else {
                outTimeBtn.SetActive(true);
                outTimeTxt.text = ("마음이 부족하다.");
            }

        } else {
            outTimeBtn.SetActive(true);
        }
    }

    public void outTimeclose() {
        outTimeBtn.SetActive(false);
    }

    /// <summary>
    /// Each show method follows the same order: memoFalse hides all seven memo texts and opens the
    /// memo image, then one text is enabled after it.
    /// </summary>
    public void showBookAllTxt() {
        memoName.text = ("책에 대하여");
        memoFalse();
        memo1.gameObject.SetActive(true);
    }
    public void showWindowAllTxt() {
        memoName.text = ("창문에 대하여");
        memoFalse();
        memo2.gameObject.SetActive(true);
    }
    public void showSeedAllTxt() {
        memoName.text = ("씨앗에 대하여");
        memoFalse();
        memo3.gameObject.SetActive(true);
    }
    public void showLightAllTxt() {
        memoName.text = ("전등에 대하여");
        memoFalse();
        memo4.gameObject.SetActive(true);
        memoImg.SetActive(true);
        btn_close.SetActive(false);
    }
    public void showWallAllTxt() {
        memoName.text = ("벽지에 대하여");
        memoFalse();
        memo5.gameObject.SetActive(true);
    }
    public void showClockAllTxt() {
        memoName.text = ("시계에 대하여");
        memoFalse();
        memo6.gameObject.SetActive(true);
    }
    public void showPictureAllTxt() {
        memoName.text = ("그림에 대하여");
        memoFalse();
        memo7.gameObject.SetActive(true);
    }

    /// <summary>
    /// Brings back the close button that memoFalse hid.
    /// </summary>
    public void closeMemo() {
        memoImg.SetActive(false);
        btn_close.SetActive(true);
    }

    /// <summary>
    /// Every call adds 27 hearts, 400 water and 10 "like", each reloaded from PlayerPrefs first and
    /// saved right after.
    /// </summary>
    public void showDiray() {

        btn_close.SetActive(true);
        sleepDiaryImg.SetActive(true);
        upgrade.heart = PlayerPrefs.GetInt("coin", 0);
        upgrade.rain = PlayerPrefs.GetInt("rain", 0);
        upgrade.heart += 27;
        upgrade.rain += 400;
        PlayerPrefs.SetInt("coin", upgrade.heart);
        PlayerPrefs.SetInt("rain", upgrade.rain);
        TextEvt.like = PlayerPrefs.GetInt("like", 0);
        TextEvt.like += 10;
        PlayerPrefs.SetInt("like", TextEvt.like);
        
    }

    /// <summary>
    /// Toggle for the face-help image; panel switches also reset ckFace to 0 when they hide it.
    /// </summary>
    public void showFaceHelpImg() {
        if (ckFace == 0) {
            faceHelpImg.SetActive(true);
            ckFace = 1;
        } else if (ckFace == 1) {
            faceHelpImg.SetActive(false);
            ckFace = 0;
        }

    }

    public void cityOpen() {
        btn_goOutCity.SetActive(true);
    }
    public void cityClose() {
        btn_goOutCity.SetActive(false);
    }

    /// <summary>
    /// Converts the stored "water" count into rain at 5 each, for example 12 becomes 60, then
    /// zeroes the count. Nothing happens while "glass" is 0.
    /// </summary>
    public void getGlassWater() {
        if (PlayerPrefs.GetInt("glass", 0) == 0) {

        } else {
            int glassPlus = PlayerPrefs.GetInt("water", 0) * 5;
            upgrade.rain += glassPlus;
            PlayerPrefs.SetInt("rain", upgrade.rain);
            PlayerPrefs.SetInt("water", 0);
            btn_glassShow.SetActive(true);
            txt_glassShow.text = ("물을 " + glassPlus + "만큼 모았다.");
        }
    }
    public void getGlassClose() {
        btn_glassShow.SetActive(false);
    }


    public GameObject btn_goOutCity, btn_glassShow;
    public GameObject switchbtn;
    public Text txt_glassShow;

    /// <summary>
    /// Shows the collection without touching any open flag.
    /// </summary>
    public void collectionOpen() {
        collection.SetActive(true);
        btn_close.SetActive(true);
        info.SetActive(false);
        option.SetActive(false);
        upgrades.SetActive(false);
        
    }

    /// <summary>
    /// Flips the "lightck" key. The sprite index is the old value, so turning the light on shows
    /// index 1 and turning it off shows index 0, matching Start. ckLight is reread at the end so
    /// the field follows the saved value.
    /// </summary>
    public void switchLight() {
        ckLight = PlayerPrefs.GetInt("lightck", 0);
        if (ckLight == 1) {
            switchImg.GetComponent<UnityEngine.UI.Image>().sprite = switchImgs[ckLight];
            nightLight.SetActive(true);
            if (PlayerPrefs.GetInt("light", 0) >= 5) {
                nightStar.SetActive(true);
            }
            PlayerPrefs.SetInt("lightck",0);
        } else if (ckLight == 0) {
            switchImg.GetComponent<UnityEngine.UI.Image>().sprite = switchImgs[ckLight];
            nightLight.SetActive(false);
            nightStar.SetActive(false);
            PlayerPrefs.SetInt("lightck",1);
        }
        ckLight = PlayerPrefs.GetInt("lightck", 0);
    }
    public void openSwitchInfo() {
        switchbtn.SetActive(true);
    }
    public void closeSwitchInfo() {
        switchbtn.SetActive(false);
    }
    public GameObject sleepckBtn,deskckBtn,frameckBtn;
    public Sprite[] sleepCKbtnImg, deskCKbtnImg, frameCKbtnImg;
    int cksleepimg, ckdeskimg, ckframeimg;
    /// <summary>
    /// Flips "sleepbtnck" and shows the sprite for the old value, then saves PlayerPrefs to storage
    /// at once; deskTrueFalse and frameTrueFalse do the same with their keys.
    /// </summary>
    public void sleepTrueFalse() {
        cksleepimg = PlayerPrefs.GetInt("sleepbtnck", 0);
        if (cksleepimg == 1) {
            sleepckBtn.GetComponent<Image>().sprite = sleepCKbtnImg[cksleepimg];
            PlayerPrefs.SetInt("sleepbtnck",0);

        } else if (cksleepimg == 0) {
            sleepckBtn.GetComponent<Image>().sprite = sleepCKbtnImg[cksleepimg];
            PlayerPrefs.SetInt("sleepbtnck", 1);
        }
        PlayerPrefs.Save();
    }
    public void deskTrueFalse() {
        ckdeskimg = PlayerPrefs.GetInt("deskbtnck", 0);
        if (ckdeskimg == 1) {
            deskckBtn.GetComponent<Image>().sprite = deskCKbtnImg[ckdeskimg];
            PlayerPrefs.SetInt("deskbtnck", 0);

        } else if (ckdeskimg == 0) {
            deskckBtn.GetComponent<Image>().sprite = deskCKbtnImg[ckdeskimg];
            PlayerPrefs.SetInt("deskbtnck", 1);
        }
        PlayerPrefs.Save();

    }
    public void frameTrueFalse() {
        ckframeimg = PlayerPrefs.GetInt("framebtnck", 0);
        if (ckframeimg == 1) {
            frameckBtn.GetComponent<Image>().sprite = frameCKbtnImg[ckframeimg];
            PlayerPrefs.SetInt("framebtnck", 0);

        } else if (ckframeimg == 0) {
            frameckBtn.GetComponent<Image>().sprite = frameCKbtnImg[ckframeimg];
            PlayerPrefs.SetInt("framebtnck", 1);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Toggle for the out-goods image; the other panel switches also reset outGoodsOp when they
    /// hide it.
    /// </summary>
    public void openOutGoods() {
        if (outGoodsOp == 0) {
            outGoodsImg.SetActive(true);
            outGoodsOp = 1;
        } else {
            outGoodsImg.SetActive(false);
            outGoodsOp = 0;
        }
    }

    /// <summary>
    /// Common setup for the memo pages: hides all seven texts, opens the memo image and hides the
    /// close button until closeMemo.
    /// </summary>
    void memoFalse()
    {
        memo7.gameObject.SetActive(false);
        memo6.gameObject.SetActive(false);
        memo5.gameObject.SetActive(false);
        memo4.gameObject.SetActive(false);
        memo3.gameObject.SetActive(false);
        memo2.gameObject.SetActive(false);
        memo1.gameObject.SetActive(false);
        memoImg.SetActive(true);
        btn_close.SetActive(false);
    }

    public GameObject[] btn_helps;
    public Sprite[] spr_helps;
    /// <summary>
    /// Current help page, an index into spr_helps, moved from 0 up to 3 by helpsRight and
    /// helpsLeft.
    /// </summary>
    int helpsNum;
    /// <summary>
    /// Goes to the next page. btn_helps[0] shows as soon as a previous page exists, and on reaching
    /// page 3, btn_helps[1] is swapped for btn_helps[2].
    /// </summary>
    public void helpsRight() {
        btn_helps[0].SetActive(true);
        helpsNum++;
        if(helpsNum == 3) {
            btn_helps[1].SetActive(false);
            btn_helps[2].SetActive(true);
        }
        helpImgBtn.GetComponent<UnityEngine.UI.Image>().sprite = spr_helps[helpsNum];
    }
    /// <summary>
    /// Goes back a page, restoring btn_helps[1] and hiding btn_helps[2]; on page 0, btn_helps[0] is
    /// hidden again.
    /// </summary>
    public void helpsLeft() {
        btn_helps[1].SetActive(true);
        btn_helps[2].SetActive(false);
        helpsNum--;
        if (helpsNum == 0) {
            btn_helps[0].SetActive(false);
        }
        helpImgBtn.GetComponent<UnityEngine.UI.Image>().sprite = spr_helps[helpsNum];
    }
    /// <summary>
    /// Marks the help as seen so Start no longer opens it, then resets the buttons and the page to
    /// 0 for the next opening.
    /// </summary>
    public void helpsClose() {
        if(PlayerPrefs.GetInt("one", 0) == 0) {
            PlayerPrefs.SetInt("one", 1000);
        }
        helpImgBtn.SetActive(false);
        ckHelp = 0;
        btn_helps[2].SetActive(false);
        btn_helps[0].SetActive(false);
        btn_helps[1].SetActive(true);
        helpsNum = 0;
        helpImgBtn.GetComponent<UnityEngine.UI.Image>().sprite = spr_helps[helpsNum];
    }

    public Text waterTxt, heartTxt;
    /// <summary>
    /// Scratch strings that hold the balances as text for waterTxt and heartTxt.
    /// </summary>
    string waterStr,heartStr;

}
