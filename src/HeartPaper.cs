/*
 * Sells one of four foods on a one-hour cooldown. The player picks a food, pays hearts and gains
 * like points, and the purchase time is saved under "savePaper". Update reads that time every
 * frame to enable the paper button or to show the remaining minutes. food1 to food4 store the
 * choice in PlayerPrefs "heartpaper", and heartpaperY reads it later, so a food must be picked
 * before confirming.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeartPaper : MonoBehaviour
{
    public GameObject heartpaperImg;
    public GameObject btn_heartHelp;
    public GameObject heartpaperEatBtn;
    public GameObject heartpaperChoice;
    public Text heartNotE;
    public int lastgd;
    System.DateTime nowPaper;
    int hG;
    int mG;
    public Button btn_paper;
    public Text txt_paper;
    System.DateTime lastDatePaper;
    System.TimeSpan comparePaper;
    string lastPaper;
    public Sprite[] spr_paperFood;
    /// <summary>
    /// Toggle state for the help button: 0 means hidden and 1 means shown. heartpaperClose resets
    /// it to 0.
    /// </summary>
    int ckHHp;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        nowPaper = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        lastPaper = PlayerPrefs.GetString("savePaper", nowPaper.ToString());

        // Without a valid saved time, the 1970 fallback leaves many hours elapsed, so the button
        // starts enabled.
        lastDatePaper = System.DateTime.TryParse(lastPaper, out lastDatePaper) ? lastDatePaper : nowPaper;
        comparePaper = System.DateTime.Now - lastDatePaper;
        hG = (int)comparePaper.TotalHours;
        mG = (int)comparePaper.TotalMinutes;
        // mG keeps only the minutes within the current hour and then counts down from 59. For
        // example, 20 minutes elapsed gives 59 - 20 = 39.
        mG = mG - ((mG / 60) * 60);
        mG = 59 - mG;
        // hG becomes the whole hours elapsed, negated. It goes negative once a full hour has
        // passed and stays 0 before that.
        hG = 0 - hG;
        if (hG < 0)//시간이 지났을떄
        {
            btn_paper.GetComponent<Button>().interactable = true;
            hG = 0;
            mG = 0;
            
        }
        else {

            btn_paper.GetComponent<Button>().interactable = false;
            // Formats the countdown as hours and minutes, for example "00:39" twenty minutes after
            // a purchase.
            string clock = string.Format("{0:00}:", hG) + string.Format("{0:00}", mG);
            txt_paper.text = clock;
        }
    }
    public void heartpaperOpen() {
        heartpaperImg.SetActive(true);
    }
    public void heartpaperClose() {
        heartpaperChoice.SetActive(false);
        heartpaperImg.SetActive(false);
        ckHHp = 0;
        btn_heartHelp.SetActive(false);
    }
    /// <summary>
    /// Hides the paper, the choice panel and the eat button, and changes no saved values.
    /// </summary>
    public void heartpaperEat() {
        heartpaperImg.SetActive(false);
        heartpaperChoice.SetActive(false);
        heartpaperEatBtn.SetActive(false);
    }
    public void heartpaperChoiceOpen() {
        heartpaperChoice.SetActive(true);
        // Clears any earlier not-enough-hearts message before a new choice.
        heartNotE.text = string.Empty;
    }
    public void heartpaperY()
    {
        heartpaperEatBtn.SetActive(true);
        // The stored choice is used directly as the sprite index. With no choice made (0), the
        // first sprite is shown and no case below matches.
        heartpaperEatBtn.GetComponent<Image>().sprite = spr_paperFood[PlayerPrefs.GetInt("heartpaper",0)];
        switch (PlayerPrefs.GetInt("heartpaper", 0))
        {
            // Foods 1 and 2 cost 50 hearts for 7 like. Foods 3 and 4 cost 60 hearts for 9 like.
            case 1:
                if (upgrade.heart >= 50)
                {
                    upgrade.heart = upgrade.heart - 50;
                    TextEvt.like = TextEvt.like + 7;
                    // The heart total is saved under the "coin" key. Saving "savePaper" restarts
                    // the one-hour cooldown checked in Update.
                    PlayerPrefs.SetInt("coin", upgrade.heart);
                    PlayerPrefs.SetInt("like", TextEvt.like);
                    PlayerPrefs.SetString("savePaper", System.DateTime.Now.ToString());
                    PlayerPrefs.Save();
                    heartpaperChoice.SetActive(false);
                }
                else {
                    // When hearts run short, the message is shown, the eat button is hidden again
                    // and the "heartpapernomoney" flag is set. Nothing is deducted.
                    heartNotE.text = "마음이 부족하다.";
                    heartpaperEatBtn.SetActive(false);
                    PlayerPrefs.SetInt("heartpapernomoney", 1);
                }
                break;
            case 2:
                if (upgrade.heart >= 50)           
                {
                    upgrade.heart = upgrade.heart - 50;
                    TextEvt.like = TextEvt.like + 7;
                    PlayerPrefs.SetInt("coin", upgrade.heart);
                    PlayerPrefs.SetInt("like", TextEvt.like);
                    PlayerPrefs.SetString("savePaper", System.DateTime.Now.ToString());
                    PlayerPrefs.Save();
                    heartpaperChoice.SetActive(false);
                }
                else {
                    heartNotE.text = "마음이 부족하다.";
                    heartpaperEatBtn.SetActive(false);
                    PlayerPrefs.SetInt("heartpapernomoney", 1);
                }
                    break;
            case 3:
                if (upgrade.heart >= 60)           
                {
                    upgrade.heart = upgrade.heart - 60;
                    TextEvt.like = TextEvt.like + 9;
                    PlayerPrefs.SetInt("coin", upgrade.heart);
                    PlayerPrefs.SetInt("like", TextEvt.like);
                    PlayerPrefs.SetString("savePaper", System.DateTime.Now.ToString());
                    PlayerPrefs.Save();
                    heartpaperChoice.SetActive(false);
                }
                else {
                    heartNotE.text = "마음이 부족하다.";
                    heartpaperEatBtn.SetActive(false);
                    PlayerPrefs.SetInt("heartpapernomoney", 1);
                }
                
                break;
            case 4:
                if (upgrade.heart >= 60)            
                {
                    upgrade.heart = upgrade.heart - 60;
                    TextEvt.like = TextEvt.like + 9;
                    PlayerPrefs.SetInt("coin", upgrade.heart);
                    PlayerPrefs.SetInt("like", TextEvt.like);
                    PlayerPrefs.SetString("savePaper", System.DateTime.Now.ToString());
                    PlayerPrefs.Save();
                    heartpaperChoice.SetActive(false);
                }
                else {
                    heartNotE.text = "마음이 부족하다.";
                    heartpaperEatBtn.SetActive(false);
                    PlayerPrefs.SetInt("heartpapernomoney", 1);
                }
                    break;
        }
    }
    public void heartpaperN() {
        heartpaperChoice.SetActive(false);
    }
    /// <summary>
    /// Each food button stores its number for heartpaperY to read.
    /// </summary>
    public void food1() {
        PlayerPrefs.SetInt("heartpaper", 1);
    }
    public void food2()
    {
        PlayerPrefs.SetInt("heartpaper", 2);
    }
    public void food3()
    {
        PlayerPrefs.SetInt("heartpaper", 3);
    }
    public void food4()
    {
        PlayerPrefs.SetInt("heartpaper", 4);
    }
    public void heartHelpOpen() {
        if (ckHHp == 0)
        {
            btn_heartHelp.SetActive(true);
            ckHHp = 1;
        }
        else if (ckHHp == 1) {
            btn_heartHelp.SetActive(false);
            ckHHp = 0;
        }
    }
}
