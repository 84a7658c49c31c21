/*
 * Runs a room scene whose progress lives in PlayerPrefs. Start reads the saved level and colour of
 * each furniture item to set sprites and price labels, credits rain earned while the app was
 * closed, and checks the collection and ending conditions. Update re-reads the balances and item
 * keys each frame and redraws the bed, desk, clock, frame, drawing and seed. It also runs three
 * countdowns from saved time strings: two of 12 hours and a 5-minute recharge of talk charges.
 * Button handlers buy upgrades with the static heart and rain balances, cycle colour variants,
 * pick the collection shown on the desk, and page through the ending images, saving each change to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Text;

public class upgrade : MonoBehaviour
{
    //處음 시작

    private int fst;
    //ruby
    public static int heart;

    //rain
    public int totalRain;
    /// <summary>
    /// Rain credited for time away. After Start it holds the uncapped amount, which is what gets
    /// saved under "grain".
    /// </summary>
    public int getRain;
    public Text rainNum;
    /// <summary>
    /// Static balance. Update reloads it from the "rain" key each frame, so a change made here but
    /// not written with SetInt is lost on the next frame.
    /// </summary>
    public static int rain;

    //thunder
    public static AudioSource bgm_rain;

    //업그레이드
    public GameObject wall;
    public GameObject window;
    public GameObject turtle;
    public GameObject book;
    public GameObject light;

    public GameObject seed;
    public GameObject sleep;
    public GameObject seedBtn;

    public GameObject glassBtn;
    public GameObject desk;
    public GameObject today;
    public GameObject sleepBtn;

    public Text txt;


    /// <summary>
    /// Indexed by an item's saved level, so each array needs an entry for every level up to that
    /// item's maximum.
    /// </summary>
    public Sprite[] spr_wall;
    public Sprite[] spr_window;
    public Sprite[] spr_book;
    public Sprite[] spr_light;
    public Sprite[] spr_seed;
    public Sprite[] spr_sleep;
    public Sprite[] spr_glass;
    public Sprite[] spr_desk;


    /// <summary>
    /// Each cost array holds one pair per level: [level*2] is the heart price and [level*2+1] the
    /// rain price. For example, the book at Lv.3 costs cost_book[6] hearts and cost_book[7] rain.
    /// The pair for the max level is also read to fill the labels, so the book needs 20 entries,
    /// the window 18, and the wall and light 6 each.
    /// </summary>
    public int[] cost_wall; //0:벽지종류 (0) [1:골드 2:레벨]
    public int[] cost_window;
    public int[] cost_book;
    public int[] cost_light;
    public int[] upCk;  //0:벽지종류 (0) [1:벽지 2:장식장 3:창문 4:책장 5:스위치 6:해바라기씨앗 7:달팽이수집품 8:물컵 9:액자 10:물탱크 11:수족관
    /// <summary>
    /// Scratch value reused for whichever item is being handled. Start, Update and each purchase
    /// overwrite it before reading it.
    /// </summary>
    public int item_num; //아이템 사려고 할 때

    /// <summary>
    /// As the code uses them: [0] is the level label, [1] the name, [2] the rain price and [3] the
    /// heart price.
    /// </summary>
    public Text[] txt_window; //0:레벨,이름,가격(1:비 2:루비)
    public Text[] txt_wall;
    public Text[] txt_book;
    public Text[] txt_light;
    public Text[] txt_turtle;
    public Text[] txt_seed;
    public Text[] txt_sleep;
    public Text[] txt_glass;

    public string[] window_name;
    public string[] wall_name;
    public string[] book_name;
    public string[] light_name;

    //말걸기
    public int lastp;
    private DateTime lastPlayTime;
    private DateTime now;
    private DateTime nowRain;
    public int passedTimeS;
    public Text adTime;

    /// <summary>
    /// ac and acb hold the talk countdown in minutes and seconds, and ag holds the minutes since
    /// the last launch.
    /// </summary>
    private int ac;
    private int acb;
    private int ag;

    /// <summary>
    /// Talk charges. Update refills them at one per 5 minutes and clamps anything above 5 back to
    /// 5.
    /// </summary>
    public static int talk;
    public Text talkTime;
    public Text talkNum;
    public Text heartNum;

    public Button btn_text;
    public Text txt_bntText;
    private int road;

    //구독
    string lastGudog;
    string lastTime;

    /// <summary>
    /// Frame counter for the glass. One unit of water is added each time it reaches 2000, so the
    /// rate depends on frame rate.
    /// </summary>
    public int glassWater;
    private int adDays;
    public Text adDay_Text;
    public int lastgd;
    private DateTime lastGudoc;
    private DateTime nowGudog;
    /// <summary>
    /// Hours and minutes left on whichever 12-hour countdown Update is computing at the moment.
    /// </summary>
    int hG;
    int mG;
    public Button btn_gudoc;
    public Text txt_gudoc;

    /// <summary>
    /// Shared by both 12-hour countdowns in Update. Each one overwrites these before use.
    /// </summary>
    DateTime lastDateGudog;
    System.TimeSpan compareGudog;

    //씨앗
    public Button btn_seedY;
    public Button btn_seedN;
    public static string seedStr;
    /// <summary>
    /// Set by Update: 0 while the seed countdown has finished, 1 while it is still running.
    /// </summary>
    public static int seedCK;

    //꽃꽂이
    public GameObject flowerImg;

    //달팽이
    public GameObject catfootImg;

    //경고창
    public GameObject warningBtn;
    public Text warningTxt;

    //상점
    public GameObject btn_shopNo;

    //추억회상
    public GameObject btn_memoBook;
    public GameObject btn_memoWindow;
    public GameObject btn_memoSeed;
    public GameObject btn_memoLight;
    public GameObject btn_memoWall;

    //코디
    public GameObject btn_colorWindow;
    public GameObject btn_colorWall;
    public GameObject btn_colorLight;
    public GameObject btn_colorSleep;
    public GameObject btn_colorBook;

    public Sprite[] spr_windowColorImg;
    public Sprite[] spr_wallColorImg;
    public Sprite[] spr_sleepColorImg;
    public Sprite[] spr_bookColorImg;
    /// <summary>
    /// The colour index currently shown for each item. Each change method compares the field to its
    /// limit but adds one to the saved key, so the two must agree, which Start ensures by loading
    /// them.
    /// </summary>
    private int wincolNum=0;
    private int wallcolNum=0;
    private int lightcolNum=0;
    private int sleepcolNum=0;
    private int bookcolNum=0;

    //오브젝트 추가
    public GameObject clockImg;
    public GameObject drawImg;
    public GameObject frameImg;

    public Sprite[] spr_clock;
    public Sprite[] spr_draw;
    public Sprite[] spr_frame;
    public Sprite[] spr_today;

    /// <summary>
    /// The drawing's colour variants sit in spr_draw at indices 1 to 9, so this index never wraps
    /// to 0.
    /// </summary>
    private int drawcolNum = 1;
    //어항
    public static int happy = 0;
    public GameObject goldFishImg;


    //수집품
    public GameObject todayBtn;
    public GameObject[] collections;
    public GameObject[] collections_btn;
    public GameObject[] collections_choice;

    //찢어진 부분 2차 추가
    public GameObject switchImg;
    public GameObject switchImgNoSlp;

    //엔딩
    public GameObject txt_endingHint;
    public GameObject endingImg;
    public GameObject endingBtn;
    public GameObject endingBtn2;
    public GameObject endingBtn3;
    /// <summary>
    /// Page of the ending slideshow, kept in the range 0 to 5 by the buttons that show and hide the
    /// arrows.
    /// </summary>
    private int endingNum = 0;
    public Sprite[] spr_ending;
    public GameObject sleepckBtn;
    public Button deskckBtn;

    public Button clockMemoBtn;
    public Button clockColorBtn;
    public Button drawMemoBtn;
    public Button drawColorBtn;

    public Button frameColorBtn;
    public Button deskColorBtn;
    public Button frameckBtn;

    public Sprite[] spr_clockColorImg;
    public Sprite[] spr_frameColorImg;
    public Sprite[] spr_deskColorImg;
    private int clockcolNum = 0;
    private int framecolNum = 0;
    private int deskcolNum = 0;

    //씨앗 추가
    public GameObject btn_colorSeed;
    public Sprite[] spr_seedColorImg;
    private int seedcolNum = 0;

    /// <summary>
    /// Rebuilds the scene from PlayerPrefs. The first bed and desk activations show them before any
    /// later check can hide them.
    /// </summary>
    void Start()
    {
        sleep.SetActive(true);
        desk.SetActive(true);

        // A pending value above 1 replaces the saved rain total. It is then zeroed so that it is
        // applied on this launch only.
        if (PlayerPrefs.GetInt("llastwaterr") > 1)
        {
            PlayerPrefs.SetInt("rain", PlayerPrefs.GetInt("llastwaterr", 1));
            PlayerPrefs.SetInt("llastwaterr", 0);
        }


        //어항
        if (PlayerPrefs.GetInt("dalgona", 0) >= 14)
        {
            // The fish appears once the saved "dalgona" count reaches 14. It is not hidden again
            // here.
            goldFishImg.SetActive(true);
        }

        //디스플레이
        float n = (float)Screen.height / Screen.width;
        // n is height divided by width. The branch forces a fixed height for each ratio band,
        // using integer division first. For example, a width of 2400 with n 0.45 gives 2400/16*9 =
        // 1350.
        if (n < 0.57f)//19.5:9
        {
            Screen.SetResolution(Screen.width, Screen.width / 16 * 9, true);
        }
        else if (n >= 0.57f && n < 0.62f)//17:9
        {
            Screen.SetResolution(Screen.width, Screen.width / 5 * 3, true);
        }
        else if (n >= 0.62f && n < 0.65f)//16:9 갤S5, LT그램 등
        {
            Screen.SetResolution(Screen.width, Screen.width / 16 * 10, true); //16:10
        }
        else if (n >= 0.65f && n < 0.7f)//갤럭시 보통들
        {
            Screen.SetResolution(Screen.width, Screen.width / 3 * 2, true); //1.5
        }
        else if (n >= 0.7f)//샤오미, 신형 장비들 
        {
            Screen.SetResolution(Screen.width, Screen.width / 4 * 3, true); //1.3333
        }
        else//옛날 장비들
        {
            // Every real n falls into one of the bands above, so this branch runs only when n is
            // NaN, as with a 0-by-0 screen.
            Screen.SetResolution(Screen.width, Screen.width / 3 * 2, true); //1.5
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The scene's looping audio. It is muted while the ending is shown and unmuted by
        // endingClose.
        bgm_rain = gameObject.GetComponent<AudioSource>();

        //--------------------------

        bookcolNum = PlayerPrefs.GetInt("bookColor", 0);

        // Labels show the price of the next level. At the max level of 9 the colour variant
        // replaces the level sprite, and the memory and colour buttons open.
        item_num = PlayerPrefs.GetInt("book", 0);
        book.GetComponent<SpriteRenderer>().sprite = spr_book[item_num];
        txt_book[0].text = "Lv." + item_num.ToString();
        txt_book[1].text = book_name[item_num];
        txt_book[2].text = cost_book[item_num * 2 + 1].ToString();
        txt_book[3].text = cost_book[item_num * 2].ToString();
        if (item_num == 9)
        {
            txt_book[0].text = "Lv.MAX";
            btn_memoBook.SetActive(true);
            btn_colorBook.SetActive(true);
            book.GetComponent<SpriteRenderer>().sprite = spr_bookColorImg[bookcolNum];
        }
        //--------------------------

        wallcolNum = PlayerPrefs.GetInt("wallColor", 0);

        // The same pattern as the book, with a max level of 2.
        item_num = PlayerPrefs.GetInt("wall", 0);
        wall.GetComponent<SpriteRenderer>().sprite = spr_wall[item_num];
        txt_wall[0].text = "Lv." + item_num.ToString();
        txt_wall[1].text = wall_name[item_num];
        txt_wall[2].text = cost_wall[item_num * 2 + 1].ToString();
        txt_wall[3].text = cost_wall[item_num * 2].ToString();
        if (item_num == 2)
        {
            txt_wall[0].text = "Lv.MAX";
            btn_colorWall.SetActive(true);
            btn_memoWall.SetActive(true);
            wall.GetComponent<SpriteRenderer>().sprite = spr_wallColorImg[wallcolNum];
        }
        //-----------------------

        lightcolNum = PlayerPrefs.GetInt("lightColor", 3);

        // Light levels stop at 2. The colour variants sit in spr_light at indices 3 to 5, with a
        // default of 3, and are used only when the saved level is 5 or more.
        item_num = PlayerPrefs.GetInt("light", 0);
        light.GetComponent<SpriteRenderer>().sprite = spr_light[item_num];
        txt_light[0].text = "Lv." + item_num.ToString();
        if (item_num >= 2)
        {
            txt_light[0].text = "Lv.MAX";
            if (item_num >= 5)
            {
                btn_colorLight.SetActive(true);
                btn_memoLight.SetActive(true);
                light.GetComponent<SpriteRenderer>().sprite = spr_light[lightcolNum];
            }
        }
        txt_light[1].text = light_name[item_num];
        txt_light[2].text = cost_light[item_num * 2 + 1].ToString();
        txt_light[3].text = cost_light[item_num * 2].ToString();

        //---------
        deskcolNum = PlayerPrefs.GetInt("deskColors", 0);

        // The desk sprite changes only from level 1. From level 3 the colour variant replaces it
        // and colouring opens.
        item_num = PlayerPrefs.GetInt("desk", 0);
        if (item_num >= 1)
        {
            desk.SetActive(true);
            desk.GetComponent<SpriteRenderer>().sprite = spr_desk[item_num];
            deskckBtn.interactable = true;
            if (item_num >= 3)
            {
                desk.GetComponent<SpriteRenderer>().sprite = spr_deskColorImg[deskcolNum];
                deskColorBtn.interactable = true;
            }
        }


        //--------------------
        wincolNum = PlayerPrefs.GetInt("windowColor", 0);

        // The same pattern as the book, with a max level of 8 and 10 window colours.
        item_num = PlayerPrefs.GetInt("window", 0);
        window.GetComponent<SpriteRenderer>().sprite = spr_window[item_num];
        txt_window[0].text = "Lv." + item_num.ToString();
        if (item_num == 8)
        {
            txt_window[0].text = "Lv.MAX";
            btn_memoWindow.SetActive(true);
            btn_colorWindow.SetActive(true);
            window.GetComponent<SpriteRenderer>().sprite = spr_windowColorImg[wincolNum];
        }
        txt_window[1].text = window_name[item_num];
        txt_window[2].text = cost_window[item_num * 2 + 1].ToString();
        txt_window[3].text = cost_window[item_num * 2].ToString();

        //-----------------------------

        if (PlayerPrefs.GetInt("tutu", 0) == 1)
        {
            // The item is a one-time purchase, so the labels show MAX with zero prices.
            turtle.SetActive(true);
            txt_turtle[0].text = "Lv.MAX";
            txt_turtle[2].text = "0";
            txt_turtle[3].text = "0";
        }

        //---------------------------

        if (PlayerPrefs.GetInt("seed", 0) >= 1)
        {
            seedBtn.SetActive(true);
            txt_seed[0].text = "Lv.MAX";
            txt_seed[2].text = "0";
            txt_seed[3].text = "0";

        }

        //-------------
        if (PlayerPrefs.GetString("testestes3453453453451iuhdfg", "0") == "X" && PlayerPrefs.GetInt("coll7", 0) == 0 && PlayerPrefs.GetInt("ondesk", 0) == 7)
        {
            // When all three saved flags match, the item placed on the desk moves from 7 to 0, and
            // collection 0 is marked as collected.
            PlayerPrefs.SetInt("ondesk", 0);
            PlayerPrefs.SetInt("coll0", 1);
        }

        // Counts the collected items 0 to 8. The collections, choice marker and spr_today arrays
        // need at least 9 entries each.
        int found = 0;
        for (int i = 0; i < 9; i++)
        {
            if (PlayerPrefs.GetInt("coll" + i, 0) == 1)
            {
                collections[i].GetComponent<Image>().sprite = spr_today[i];
                collections_choice[i].SetActive(true);
                found++;
            }
        }

        // Shows the hint when 8 or more items are collected but item 8 is not yet collected.
        if (found >= 8 && PlayerPrefs.GetInt("coll8", 0) == 0)
        {
            txt_endingHint.SetActive(true);
        }


        // The ending plays only if it has not been seen, "likelv" is at least 12, "outback" was
        // set before this launch and 8 or more items are collected.
        if (PlayerPrefs.GetInt("trueend7", 0) == 0 && PlayerPrefs.GetInt("likelv", 0) >= 12 && PlayerPrefs.GetInt("outback", 0) == 1 && found >= 8)
        {
            bgm_rain.mute = true;
            endingImg.SetActive(true);
        }
        // Clears "outback" so the ending check needs it set again before the next launch.
        PlayerPrefs.SetInt("outback", 0);

        // -1 means nothing is placed on the desk. Otherwise the value indexes spr_today and
        // collections_btn.
        int onDesk = PlayerPrefs.GetInt("ondesk", -1);
        if (onDesk != -1)
        {
            todayBtn.SetActive(true);
            today.GetComponent<SpriteRenderer>().sprite = spr_today[onDesk];
            collections_btn[onDesk].SetActive(true);

        }

        //--------------------
        sleepcolNum = PlayerPrefs.GetInt("sleepColor", 0);

        // A bed level of 4 or more uses the colour sprite. Levels 1 to 3 use spr_sleep, and the
        // label ends as Lv.MAX in this branch.
        if (PlayerPrefs.GetInt("sleep", 0) >= 1)
        {
            sleepckBtn.SetActive(true);
            sleepBtn.GetComponent<Button>().interactable = true;
            txt_sleep[0].text = "Lv.MAX";
            txt_sleep[2].text = "0";
            txt_sleep[3].text = "0";
            item_num = PlayerPrefs.GetInt("sleep", 0);

            if (item_num >= 4)
            {
                sleep.GetComponent<SpriteRenderer>().sprite = spr_sleepColorImg[sleepcolNum];
                btn_colorSleep.SetActive(true);
            }
            else
            {
                sleep.GetComponent<SpriteRenderer>().sprite = spr_sleep[item_num];
            }
            txt_sleep[0].text = "Lv." + item_num.ToString();
            if (item_num >= 1)
            {
                txt_sleep[0].text = "Lv.MAX";
            }
        }
        else if (PlayerPrefs.GetInt("sleep", 0) == 0)
        {
            // These are the fixed prices upSleep checks, 19000 rain and 290 hearts.
            txt_sleep[0].text = "Lv.0";
            txt_sleep[2].text = "19000";
            txt_sleep[3].text = "290";
        }

        //-------------
        if (PlayerPrefs.GetInt("glass", 0) >= 1)
        {
            txt_glass[0].text = "Lv.MAX";
            txt_glass[2].text = "0";
            txt_glass[3].text = "0";
        }


        if (PlayerPrefs.GetInt("seed", 0) >= 1)
        {
            // Growth stage 1 maps to spr_seed[0]. A missing "seedtime" defaults to 1, which gives
            // the first sprite.
            seed.GetComponent<SpriteRenderer>().sprite = spr_seed[PlayerPrefs.GetInt("seedtime", 1) - 1];
        }

        // A growth stage of 9 or more shows the flower and opens the seed memory button.
        if (PlayerPrefs.GetInt("seedtime", 0) >= 9)
        {            
            flowerImg.SetActive(true);
            btn_memoSeed.SetActive(true);
        }

        if (PlayerPrefs.GetInt("catlove", 0) == 1)
        {            
            catfootImg.SetActive(true);
        }

        clockcolNum = PlayerPrefs.GetInt("clockColors", 0);

        item_num = PlayerPrefs.GetInt("clock", 0);
        // From level 5 the clock uses its colour variant. Below that the level indexes spr_clock
        // directly.
        if (item_num >= 5)
        {
            clockImg.GetComponent<SpriteRenderer>().sprite = spr_clockColorImg[clockcolNum];
            clockMemoBtn.interactable = true;
            clockColorBtn.interactable = true;
        }
        else
        {
            clockImg.GetComponent<SpriteRenderer>().sprite = spr_clock[item_num];
        }


        framecolNum = PlayerPrefs.GetInt("frameColors", 0);

        item_num = PlayerPrefs.GetInt("frame", 0);
        // The frame shows a sprite only from level 1, and from level 5 uses its colour variant.
        if (item_num >= 1)
        {
            frameckBtn.interactable = true;
            frameImg.GetComponent<SpriteRenderer>().sprite = spr_frame[item_num];

            if (item_num >= 5)
            {
                frameImg.GetComponent<SpriteRenderer>().sprite = spr_frameColorImg[framecolNum];
                frameColorBtn.interactable = true;
            }
        }

        drawcolNum = PlayerPrefs.GetInt("drawColors", 9);

        item_num = PlayerPrefs.GetInt("draw", 0);
        // From level 9 the saved colour index, default 9, picks the sprite from the same spr_draw
        // array.
        if (item_num >= 9)
        {
            drawImg.GetComponent<SpriteRenderer>().sprite = spr_draw[drawcolNum];
            drawMemoBtn.interactable = true;
            drawColorBtn.interactable = true;
        }
        else
        {
            drawImg.GetComponent<SpriteRenderer>().sprite = spr_draw[item_num];

        }




        ////------------------------
        talk = PlayerPrefs.GetInt("talk", 5);
        // Loads the balances that purchases and the talk button work on.
        heart = PlayerPrefs.GetInt("coin", 0);
        getRain = PlayerPrefs.GetInt("grain", 0);
        rain = PlayerPrefs.GetInt("rain", 0);
        nowRain = DateTime.Now;

        DateTime dateNdTime = DateTime.Now;
        string TimePlayed = PlayerPrefs.GetString("Time", dateNdTime.ToString());
        // A missing or unreadable "Time" falls back to now, so no time away is credited.
        DateTime savedTime = DateTime.TryParse(TimePlayed, out savedTime) ? savedTime : dateNdTime;
        TimeSpan elapsedTimeNd = DateTime.Now - savedTime;
        // Whole minutes since the last launch. This is negative if the clock now reads earlier
        // than the saved time.
        ag = (int)elapsedTimeNd.TotalMinutes;

        // Five rain per minute away. For example, 2 hours is 120 minutes, giving 600.
        totalRain = ag * 5;

        getRain = totalRain;

        // GetInt returns -1 only when "coin" has never been saved, so a first run with more than
        // 20000 pending rain gets none.
        if (PlayerPrefs.GetInt("coin", -1)==-1 &&  getRain > 20000)
        {
            getRain = 0;
        }


        // The credit is capped. For example, 150 hours gives 45000, which becomes 36000 with a
        // warning. 400 hours gives 120000, which exceeds 100000, so it becomes 0 with a different
        // warning.
        if (getRain > 36000)
        {
            if (getRain > 100000)
            {
                getRain = 0;
                
                warningTxt.text = "빗물이 너무 모여 물탱크가 터져버렸다.\n겨우 수리했다.";
                warningBtn.SetActive(true);
            }
            else
            {
                getRain = 36000;
                warningTxt.text = "장기간 방치로 인해 물탱크기능이 멈췄다.\n이제 작동한다.";
                warningBtn.SetActive(true);
            }
        }


        rain = rain + getRain;
        // After the capped amount is added, getRain goes back to the uncapped total, and that is
        // what "grain" stores.
        getRain = totalRain;


        PlayerPrefs.SetInt("grain", getRain);
        PlayerPrefs.SetInt("rain", rain);
        rainNum.text = rain.ToString();
        // The start time is saved as now, so the next launch counts only from here. It is written
        // with ToString in the current culture; a time that no longer reads, after the language
        // changed, counts as now. The saved timers read such a time as their unsaved default.
        PlayerPrefs.SetString("Time", dateNdTime.ToString());

        // Writes the new rain, "grain" and "Time" to disk at once instead of waiting for the app
        // to quit.
        PlayerPrefs.Save();

    }

    /// <summary>
    /// Re-reads PlayerPrefs each frame, so a value written by any code appears here on the next
    /// frame.
    /// </summary>
    void Update()
    {
        //일기 Outside에서 나온 경우임
        if (PlayerPrefs.GetInt("outsidestart", 0) == 1)
        {
            // A flag of 1 triggers a one-time refresh of the collections and bed, then it is
            // cleared so the refresh does not repeat.
            for (int i = 0; i < 9; i++)
            {
                if (PlayerPrefs.GetInt("coll" + i, 0) == 1)
                {
                    collections[i].GetComponent<Image>().sprite = spr_today[i];
                    collections_choice[i].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("sleep", 0) >= 1)
            {
                sleepckBtn.SetActive(true);
                sleepBtn.GetComponent<Button>().interactable = true;
                txt_sleep[0].text = "Lv.MAX";
                txt_sleep[2].text = "0";
                txt_sleep[3].text = "0";
                item_num = PlayerPrefs.GetInt("sleep", 0);
                
                if (item_num >= 4)
                {
                    sleep.GetComponent<SpriteRenderer>().sprite = spr_sleepColorImg[sleepcolNum];
                    btn_colorSleep.SetActive(true);
                }
                else
                {
                    sleep.GetComponent<SpriteRenderer>().sprite = spr_sleep[item_num];
                }
                txt_sleep[0].text = "Lv." + item_num.ToString();
                if (item_num >= 1)
                {
                    txt_sleep[0].text = "Lv.MAX";
                }
            }


            PlayerPrefs.SetInt("outsidestart", 0);
        }

        //침대숨겼는지
        if (PlayerPrefs.GetInt("sleepbtnck", 0) == 0)
        {

            // A "sleepbtnck" value of 0 shows the bed and its button. Any other value hides both.
            sleep.SetActive(true);
            sleepBtn.SetActive(true);

            item_num = PlayerPrefs.GetInt("sleep", 0);
            if (item_num >= 4)
            {
                sleep.GetComponent<SpriteRenderer>().sprite = spr_sleepColorImg[sleepcolNum];
                btn_colorSleep.SetActive(true);
                sleepBtn.GetComponent<Button>().interactable = true;
            }
            else
            {
                // At bed level 0 the sprite is left as is and the button stays non-interactive
                // until the bed is bought.
                if (item_num == 0)
                {
                }
                else
                {
                    sleep.GetComponent<SpriteRenderer>().sprite = spr_sleep[item_num];     
                    sleepBtn.GetComponent<Button>().interactable = true;

                }
            }
        }
        else
        {
            sleep.SetActive(false);
            sleepBtn.SetActive(false);
        }

        // Balances come from PlayerPrefs, not the static fields. The heart label is refreshed only
        // here, which covers purchases that set only the rain label.
        heart = PlayerPrefs.GetInt("coin", 0); heartNum.text = heart.ToString();
        rain = PlayerPrefs.GetInt("rain", 0); rainNum.text = rain.ToString();

        talkNum.text = talk.ToString();


        //현재 가보려하는 시간
        nowGudog = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // A missing or unreadable "saveGudoc" falls back to 1970 UTC, so elapsed time is huge and
        // the button is enabled at once.
        lastGudog = PlayerPrefs.GetString("saveGudoc", nowGudog.ToString());
        lastDateGudog = DateTime.TryParse(lastGudog, out lastDateGudog) ? lastDateGudog : nowGudog;
        compareGudog = DateTime.Now - lastDateGudog;//지난 시간
        hG = (int)compareGudog.TotalHours;
        mG = (int)compareGudog.TotalMinutes;
        // mG becomes the minutes left in the current hour and hG the hours left of 12. For
        // example, 2 h 15 min elapsed gives hG 11-2 = 9 and mG 59-15 = 44, shown as "09:44".
        mG = mG - (mG / 60 * 60);
        mG = 59 - mG;
        hG = 11 - hG;

        // hG drops below 0 only after 12 full hours have passed.
        if (hG < 0)//hG-60분 안넘었을 때
        {
            btn_gudoc.GetComponent<Button>().interactable = true;
            hG = 0;
            mG = 0;
        }
        else
        {
            btn_gudoc.GetComponent<Button>().interactable = false;
            txt_gudoc.text = String.Format("{0:00}:", hG) + String.Format("{0:00}", mG);
        }

        //--------------씨앗
        nowGudog = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // The same 12-hour countdown, based on "saveSeed", for the two seed buttons.
        lastGudog = PlayerPrefs.GetString("saveSeed", nowGudog.ToString());
        lastDateGudog = DateTime.TryParse(lastGudog, out lastDateGudog) ? lastDateGudog : nowGudog;
        compareGudog = DateTime.Now - lastDateGudog;//지난 시간
        hG = (int)compareGudog.TotalHours;
        mG = (int)compareGudog.TotalMinutes;
        mG = mG - (mG / 60 * 60);
        mG = 59 - mG;
        hG = 11 - hG;

        if (hG < 0)//hG-60분 안넘었을 때
        {
            btn_seedN.GetComponent<Button>().interactable = true;
            btn_seedY.GetComponent<Button>().interactable = true;
            hG = 0;
            mG = 0;

            // While the countdown is finished, the growth stage is set to the seed level on each
            // frame, and the seed sprite follows it.
            PlayerPrefs.SetInt("seedtime", PlayerPrefs.GetInt("seed", 0));

            if (PlayerPrefs.GetInt("seed", 0) >= 1)
            {
                if (PlayerPrefs.GetInt("seedtime", 1) - 1 < 0)
                {
                    seed.GetComponent<SpriteRenderer>().sprite = spr_seed[0];
                }
                else
                {
                    seed.GetComponent<SpriteRenderer>().sprite = spr_seed[PlayerPrefs.GetInt("seedtime", 1) - 1];
                }
            }
            seedCK = 0;
        }
        else
        {
            btn_seedN.GetComponent<Button>().interactable = false;
            btn_seedY.GetComponent<Button>().interactable = false;

            seedCK = 1;
        }


        //------------------------
        now = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // Talk recharge. ac is 4 minus the whole minutes since "SaveLastTime", and acb is 59 minus
        // the seconds within the current minute.
        lastTime = PlayerPrefs.GetString("SaveLastTime", now.ToString());
        DateTime lastTemp = DateTime.TryParse(lastTime, out lastTemp) ? lastTemp : now;
        TimeSpan compareTemp = DateTime.Now - lastTemp;
        ac = (int)compareTemp.TotalMinutes;
        acb = (int)compareTemp.TotalSeconds;
        acb = acb - (acb / 60 * 60);
        acb = 59 - acb;

        ac = 4 - ac;

        // The refill loop can push talk above 5 for one frame. This branch then clamps it to 5 and
        // shows 00:00.
        if (talk > 5)
        {
            talkTime.text = "00:00";
            talk = 5;
            talkNum.text = talk.ToString();
        }
        else
        {
            if (ac < 0)
            {
                // Each +5 on ac is one charge of 5 minutes. For example, 11 minutes gives ac -7,
                // then -2, then 3, which is two charges. Saving now restarts the countdown.
                while (ac < 0)
                {
                    ac = ac + 5;
                    acb = acb + 59;
                    talk++;
                }
                PlayerPrefs.SetString("SaveLastTime", System.DateTime.Now.ToString());
            }

            // For example, 1 min 20 s since the last save gives ac 3 and acb 39, shown as "03:39".
            talkTime.text = String.Format("{0:00}:", ac) + String.Format("{0:00}", acb);
            talkNum.text = talk.ToString();

            PlayerPrefs.SetInt("talk", talk);
            if (talk == 5)
            {
                talkTime.text = "00:00";
            }
        }
        
        // With no charges left, the talk button is disabled and relabelled. Otherwise it is
        // enabled.
        if(talk <= 0)
        {
            talk = 0;
            txt_bntText.text = "쉬는중";
            btn_text.interactable = false;
        }
        else
        {
            txt_bntText.text = "말걸기";
            btn_text.interactable = true;
        }

        // Glass sprite: 0 water is empty, 1 to 48 is partly full, and 49 or more is full.
        if (PlayerPrefs.GetInt("glass", 0) == 1)
        {
            int water = PlayerPrefs.GetInt("water", 0);
            if (water < 1)
            {
                glassBtn.GetComponent<Image>().sprite = spr_glass[0];

            }
            else if (water < 49)
            {
                glassBtn.GetComponent<Image>().sprite = spr_glass[1];
            }
            else
            {
                glassBtn.GetComponent<Image>().sprite = spr_glass[2];
            }


            // Adds one water each 2001 frames, or about every 33 s at 60 fps. Stored water never
            // goes above 50, since values over 49 are cut to 49 before adding one.
            if (glassWater == 2000)
            {
                if (water > 49)
                {
                    water = 49;                    
                }
                PlayerPrefs.SetInt("water", water + 1);
                glassWater = 0;
            }
            else
            {
                glassWater++;
            }
        }
        else if (PlayerPrefs.GetInt("glass", 0) == 0)
        {
        }


        // The desk is redrawn each frame unless "deskbtnck" is non-zero, in which case it is
        // hidden.
        deskcolNum = PlayerPrefs.GetInt("deskColors", 0);
        //--------------책상
        item_num = PlayerPrefs.GetInt("desk", 0);
        if (PlayerPrefs.GetInt("deskbtnck", 0) == 0)
        {
            if(item_num >= 1)
            {
                desk.SetActive(true);
                if (item_num >= 3)
                {
                    desk.GetComponent<SpriteRenderer>().sprite = spr_deskColorImg[deskcolNum];
                    deskColorBtn.interactable = true;
                }
                else
                {
                    desk.GetComponent<SpriteRenderer>().sprite = spr_desk[item_num];
                }
                deskckBtn.interactable = true;
            }
        }
        else
        {
            desk.SetActive(false);
        }

        clockcolNum = PlayerPrefs.GetInt("clockColors", 0);
        item_num = PlayerPrefs.GetInt("clock", 0);

        // The clock sprite is reset each frame from its level and colour keys.
        if (item_num >= 5)
        {
            clockImg.GetComponent<SpriteRenderer>().sprite = spr_clockColorImg[clockcolNum];
        }
        else
        {
            clockImg.GetComponent<SpriteRenderer>().sprite = spr_clock[item_num];
        }


        framecolNum = PlayerPrefs.GetInt("frameColors", 0);
        item_num = PlayerPrefs.GetInt("frame", 0);
        // The frame is shown from level 1 unless "framebtnck" is non-zero, which hides it.
        if (PlayerPrefs.GetInt("framebtnck", 0) == 0)
        {
            if (item_num >= 1)
            {
                frameImg.SetActive(true);
                if (item_num >= 5)
                {
                    frameImg.GetComponent<SpriteRenderer>().sprite = spr_frameColorImg[framecolNum];
                    frameColorBtn.interactable = true;
                }
                else
                {
                    frameImg.GetComponent<SpriteRenderer>().sprite = spr_frame[item_num];
                }
                frameckBtn.interactable = true;
            }
        }
        else
        {
            frameImg.SetActive(false);
        }
        drawcolNum = PlayerPrefs.GetInt("drawColors", 9);
        item_num = PlayerPrefs.GetInt("draw", 0);

        // The drawing sprite is reset each frame from its level and colour keys.
        if (item_num >= 9)
        {
            drawImg.GetComponent<SpriteRenderer>().sprite = spr_draw[drawcolNum];
        }
        else
        {
            drawImg.GetComponent<SpriteRenderer>().sprite = spr_draw[item_num];
        }

        //씨앗 색 개방
        if (PlayerPrefs.GetInt("flower",0) >= 10)
        {
            // Once "flower" reaches 10, the colour sprite replaces the growth sprite set above,
            // and colouring opens.
            btn_colorSeed.SetActive(true);
            seedcolNum = PlayerPrefs.GetInt("seedColor", 0);
            seed.GetComponent<SpriteRenderer>().sprite = spr_seedColorImg[seedcolNum];
        }
    }  //Update

    //업그레이드
    public void upBook()
    {
        // Buys the next book level. A saved level of 9 is the max, and the call does nothing. When
        // either balance is short, the shop refusal panel opens instead.
        item_num = PlayerPrefs.GetInt("book", 0);
        if (item_num == 9)
        {
        }
        else
        {
            // Both prices are checked before either is taken, so a failed check changes nothing.
            if (heart >= cost_book[item_num * 2] && rain >= cost_book[item_num * 2 + 1])
            {
                heart = heart - cost_book[item_num * 2];
                rain = rain - cost_book[item_num * 2 + 1];
                item_num++;
                PlayerPrefs.SetInt("coin", heart);
                PlayerPrefs.SetInt("rain", rain);
                PlayerPrefs.SetInt("book", item_num);

                // The balances and new level are written before the UI, so a purchase survives a
                // crash after this line.
                PlayerPrefs.Save();

                // Only the rain label is set here. Update refreshes the heart label on the next
                // frame.
                rainNum.text = rain.ToString();
                book.GetComponent<SpriteRenderer>().sprite = spr_book[item_num];
                txt_book[0].text = "Lv." + item_num.ToString();
                txt_book[1].text = book_name[item_num];
                txt_book[2].text = cost_book[item_num * 2 + 1].ToString();
                txt_book[3].text = cost_book[item_num * 2].ToString();
                // On reaching the max, the memory and colour buttons open. The colour sprite
                // replaces spr_book[9] only after Start runs again or the colour is changed.
                if (item_num == 9)
                {
                    txt_book[0].text = "Lv.MAX";
                    btn_memoBook.SetActive(true);
                    btn_colorBook.SetActive(true);
                }
            }
            else
            {
                btn_shopNo.SetActive(true);
            }
        }
    }
    /// <summary>
    /// The same purchase flow as upBook, with a max window level of 8.
    /// </summary>
    public void upWindow()
    {
        item_num = PlayerPrefs.GetInt("window", 0);
        if (item_num == 8)
        {
        }
        else
        {

            if (heart >= cost_window[item_num * 2] && rain >= cost_window[item_num * 2 + 1])
            {
                heart = heart - cost_window[item_num * 2];
                rain = rain - cost_window[item_num * 2 + 1];
                item_num++;
                PlayerPrefs.SetInt("coin", heart);
                PlayerPrefs.SetInt("rain", rain);
                PlayerPrefs.SetInt("window", item_num);

                PlayerPrefs.Save();

                rainNum.text = rain.ToString();
                window.GetComponent<SpriteRenderer>().sprite = spr_window[item_num];
                txt_window[0].text = "Lv." + item_num.ToString();
                txt_window[1].text = window_name[item_num];
                txt_window[2].text = cost_window[item_num * 2 + 1].ToString();
                txt_window[3].text = cost_window[item_num * 2].ToString();
                if (item_num == 8)
                {
                    txt_window[0].text = "Lv.MAX";
                    btn_memoWindow.SetActive(true);
                    btn_colorWindow.SetActive(true);
                }
            }
            else
            {
                btn_shopNo.SetActive(true);
            }
        }
    }
    /// <summary>
    /// The same purchase flow as upBook, with a max wall level of 2.
    /// </summary>
    public void upWall()
    {
        item_num = PlayerPrefs.GetInt("wall", 0);
        if (item_num == 2)
        {
        }
        else
        {
            if (heart >= cost_wall[item_num * 2] && rain >= cost_wall[item_num * 2 + 1])
            {
                heart = heart - cost_wall[item_num * 2];
                rain = rain - cost_wall[item_num * 2 + 1];
                item_num++;
                PlayerPrefs.SetInt("coin", heart);
                PlayerPrefs.SetInt("rain", rain);
                PlayerPrefs.SetInt("wall", item_num);

                PlayerPrefs.Save();

                rainNum.text = rain.ToString();
                wall.GetComponent<SpriteRenderer>().sprite = spr_wall[item_num];
                txt_wall[0].text = "Lv." + item_num.ToString();
                txt_wall[1].text = wall_name[item_num];
                txt_wall[2].text = cost_wall[item_num * 2 + 1].ToString();
                txt_wall[3].text = cost_wall[item_num * 2].ToString();
                if (item_num == 2)
                {
                    txt_wall[0].text = "Lv.MAX";
                    btn_colorWall.SetActive(true);
                    btn_memoWall.SetActive(true);
                }
            }
            else
            {
                btn_shopNo.SetActive(true);
            }
        }
    }

    /// <summary>
    /// A one-time purchase at a fixed 250 hearts and 8000 rain. Once "tutu" is 1, further calls do
    /// nothing.
    /// </summary>
    public void upTurtle()
    {
        if (PlayerPrefs.GetInt("tutu", 0) == 0)
        {
            if (heart >= 250 && rain >= 8000)
            {
                heart = heart - 250;
                rain = rain - 8000;
                PlayerPrefs.SetInt("coin", heart);
                PlayerPrefs.SetInt("rain", rain);
                PlayerPrefs.SetInt("tutu", 1);

                PlayerPrefs.Save();

                turtle.SetActive(true);
                txt_turtle[0].text = "Lv.MAX";
                txt_turtle[2].text = "0";
                txt_turtle[3].text = "0";

            }
            else
            {
                btn_shopNo.SetActive(true);
            }
        }
    }

    /// <summary>
    /// A one-time purchase at a fixed 100 hearts and 2000 rain. It shows the first growth sprite at
    /// once.
    /// </summary>
    public void upSeed()
    {
        if (PlayerPrefs.GetInt("seed", 0) == 0)
        {
            if (heart >= 100 && rain >= 2000)
            {
                heart = heart - 100;
                rain = rain - 2000;
                PlayerPrefs.SetInt("coin", heart);
                PlayerPrefs.SetInt("rain", rain);
                PlayerPrefs.SetInt("seed", 1);

                PlayerPrefs.Save();

                seedBtn.SetActive(true);
                txt_seed[0].text = "Lv.MAX";
                txt_seed[2].text = "0";
                txt_seed[3].text = "0";

                Debug.Log(PlayerPrefs.GetInt("seedtime", 1));

                seed.GetComponent<SpriteRenderer>().sprite = spr_seed[0];
            }
            else
            {
                btn_shopNo.SetActive(true);
            }
        }
    }
    /// <summary>
    /// A one-time purchase at a fixed 290 hearts and 19000 rain. The bed sprite itself is set by
    /// Update.
    /// </summary>
    public void upSleep()
    {
        if (PlayerPrefs.GetInt("sleep", 0) == 0)
        {
            if (heart >= 290 && rain >= 19000)
            {
                heart = heart - 290;
                rain = rain - 19000;
                PlayerPrefs.SetInt("coin", heart);
                PlayerPrefs.SetInt("rain", rain);
                PlayerPrefs.SetInt("sleep", 1);

                PlayerPrefs.Save();

                sleepBtn.GetComponent<Button>().interactable = true;
                txt_sleep[0].text = "Lv.MAX";
                txt_sleep[2].text = "0";
                txt_sleep[3].text = "0";
                sleepckBtn.SetActive(true);
            }
            else
            {
                btn_shopNo.SetActive(true);
            }
        }
    }
    /// <summary>
    /// A one-time purchase that costs 15 hearts and no rain. Update starts filling the glass once
    /// "glass" is 1.
    /// </summary>
    public void upGlass()
    {
        if (PlayerPrefs.GetInt("glass", 0) == 0)
        {
            if (heart >= 15)
            {
                heart = heart - 15;
                PlayerPrefs.SetInt("coin", heart);
                PlayerPrefs.SetInt("glass", 1);

                PlayerPrefs.Save();

                txt_glass[0].text = "Lv.MAX";
                txt_glass[2].text = "0";
                txt_glass[3].text = "0";
            }
            else
            {
                btn_shopNo.SetActive(true);
            }
        }
    }
    /// <summary>
    /// The same purchase flow as upBook, with a max light level of 2.
    /// </summary>
    public void uplight()
    {
        item_num = PlayerPrefs.GetInt("light", 0);
        if (item_num >= 2)
        {
        }
        else
        {
            if (heart >= cost_light[item_num * 2] && rain >= cost_light[item_num * 2 + 1])
            {
                heart = heart - cost_light[item_num * 2];
                rain = rain - cost_light[item_num * 2 + 1];
                item_num++;
                PlayerPrefs.SetInt("coin", heart);
                PlayerPrefs.SetInt("rain", rain);
                PlayerPrefs.SetInt("light", item_num);

                PlayerPrefs.Save();

                rainNum.text = rain.ToString();
                light.GetComponent<SpriteRenderer>().sprite = spr_light[item_num];
                txt_light[0].text = "Lv." + item_num.ToString();
                txt_light[1].text = light_name[item_num];
                txt_light[2].text = cost_light[item_num * 2 + 1].ToString();
                txt_light[3].text = cost_light[item_num * 2].ToString();

                // At MAX, both light switch images are shown, as Movebtn.Start shows them from 2.
                if (item_num >= 2)
                {
                    txt_light[0].text = "Lv.MAX";
                    switchImg.SetActive(true);
                    switchImgNoSlp.SetActive(true);
                }
            }
            else
            {
                btn_shopNo.SetActive(true);
            }
        }
    }

    //말걸기
    public void talkBtn()
    {
        // Uses one charge, never going below 0. A count above 5 is brought to 4, one under the
        // cap. The new count is set in PlayerPrefs but not flushed to disk here.
        talk = talk - 1;
        if (talk <= 0)
        {
            btn_text.interactable = false;
            talk = 0;
        }
        if (talk >= 5)
        {
            talk = 4;
        }
        PlayerPrefs.SetInt("talk", talk);
    }
    public void closeWarning()
    {
        warningBtn.SetActive(false);
    }
    public void closeShopNoBtn()
    {
        btn_shopNo.SetActive(false);
    }

    //코디
    public void changeWindowColor()
    {
        // Cycles the window colour from 0 to 9 and then back to 0. For example, a saved 9 wraps to
        // 0.
        if (wincolNum < 9)
        {
            wincolNum = PlayerPrefs.GetInt("windowColor", 0) + 1;
            window.GetComponent<SpriteRenderer>().sprite = spr_windowColorImg[wincolNum];
            PlayerPrefs.SetInt("windowColor", wincolNum);
        }
        else
        {
            wincolNum = 0;
            window.GetComponent<SpriteRenderer>().sprite = spr_windowColorImg[wincolNum];
            PlayerPrefs.SetInt("windowColor", 0);
        }
        PlayerPrefs.Save();
    }
    public void changeRoomColor()
    {
        // Cycles the wall colour from 0 to 3.
        if (wallcolNum < 3)
        {
            wallcolNum = PlayerPrefs.GetInt("wallColor", 0) + 1;
            wall.GetComponent<SpriteRenderer>().sprite = spr_wallColorImg[wallcolNum];
            PlayerPrefs.SetInt("wallColor", wallcolNum);
        }
        else
        {
            wallcolNum = 0;
            wall.GetComponent<SpriteRenderer>().sprite = spr_wallColorImg[wallcolNum];
            PlayerPrefs.SetInt("wallColor", 0);
        }
        PlayerPrefs.Save();
    }
    public void changeLightColor()
    {
        // Cycles spr_light indices 3, 4 and 5, then back to 3, matching the default of 3 in Start.
        if (lightcolNum < 5)
        {
            lightcolNum = PlayerPrefs.GetInt("lightColor", 3) + 1;
            light.GetComponent<SpriteRenderer>().sprite = spr_light[lightcolNum];
            PlayerPrefs.SetInt("lightColor", lightcolNum);
        }
        else
        {
            lightcolNum = 3;
            light.GetComponent<SpriteRenderer>().sprite = spr_light[lightcolNum];
            PlayerPrefs.SetInt("lightColor", 3);
        }
        PlayerPrefs.Save();
    }
    public void changeSleepColor()
    {
        // Cycles the bed colour from 0 to 4.
        if (sleepcolNum < 4)
        {
            sleepcolNum = PlayerPrefs.GetInt("sleepColor", 0) + 1;
            sleep.GetComponent<SpriteRenderer>().sprite = spr_sleepColorImg[sleepcolNum];
            PlayerPrefs.SetInt("sleepColor", sleepcolNum);
        }
        else
        {
            sleepcolNum = 0;
            sleep.GetComponent<SpriteRenderer>().sprite = spr_sleepColorImg[sleepcolNum];
            PlayerPrefs.SetInt("sleepColor", 0);
        }
        PlayerPrefs.Save();
    }
    public void changeClockColor()
    {
        // Cycles the clock colour from 0 to 7.
        if (clockcolNum < 7)
        {
            clockcolNum = PlayerPrefs.GetInt("clockColors", 0) + 1;
            clockImg.GetComponent<SpriteRenderer>().sprite = spr_clockColorImg[clockcolNum];
            PlayerPrefs.SetInt("clockColors", clockcolNum);
        }
        else
        {
            clockcolNum = 0;
            clockImg.GetComponent<SpriteRenderer>().sprite = spr_clockColorImg[clockcolNum];
            PlayerPrefs.SetInt("clockColors", 0);
        }
        PlayerPrefs.Save();
    }
    public void changeDrawColor()
    {
        // Cycles 1 to 9, then back to 1. With no key saved, the field's 9 from Start sends the
        // first press to 1.
        if (drawcolNum < 9)
        {
            drawcolNum = PlayerPrefs.GetInt("drawColors", 0) + 1;
            drawImg.GetComponent<SpriteRenderer>().sprite = spr_draw[drawcolNum];
            PlayerPrefs.SetInt("drawColors", drawcolNum);
        }
        else
        {
            drawcolNum = 1;
            drawImg.GetComponent<SpriteRenderer>().sprite = spr_draw[drawcolNum];
            PlayerPrefs.SetInt("drawColors", 1);
        }
        PlayerPrefs.Save();
    }
    public void changeFrameColor()
    {
        // Cycles the frame colour from 0 to 5.
        if (framecolNum < 5)
        {
            framecolNum = PlayerPrefs.GetInt("frameColors", 0) + 1;
            frameImg.GetComponent<SpriteRenderer>().sprite = spr_frameColorImg[framecolNum];
            PlayerPrefs.SetInt("frameColors", framecolNum);
        }
        else
        {
            framecolNum = 0;
            frameImg.GetComponent<SpriteRenderer>().sprite = spr_frameColorImg[framecolNum];
            PlayerPrefs.SetInt("frameColors", 0);
        }
        PlayerPrefs.Save();
    }
    public void changeBookColor()
    {
        // Cycles the book colour from 0 to 4.
        if (bookcolNum < 4)
        {
            bookcolNum = PlayerPrefs.GetInt("bookColor", 0) + 1;
            book.GetComponent<SpriteRenderer>().sprite = spr_bookColorImg[bookcolNum];
            PlayerPrefs.SetInt("bookColor", bookcolNum);
        }
        else
        {
            bookcolNum = 0;
            book.GetComponent<SpriteRenderer>().sprite = spr_bookColorImg[bookcolNum];
            PlayerPrefs.SetInt("bookColor", 0);
        }
        PlayerPrefs.Save();
    }
    public void changeDeskColor()
    {
        // Cycles the desk colour from 0 to 3.
        if (deskcolNum < 3)
        {
            deskcolNum = PlayerPrefs.GetInt("deskColors", 0) + 1;
            desk.GetComponent<SpriteRenderer>().sprite = spr_deskColorImg[deskcolNum];
            PlayerPrefs.SetInt("deskColors", deskcolNum);
        }
        else
        {
            deskcolNum = 0;
            desk.GetComponent<SpriteRenderer>().sprite = spr_deskColorImg[deskcolNum];
            PlayerPrefs.SetInt("deskColors", 0);
        }
        PlayerPrefs.Save();
    }
    public void changeSeedColor()
    {
        // Cycles the seed colour from 0 to 4.
        if (seedcolNum < 4)
        {
            seedcolNum = PlayerPrefs.GetInt("seedColor", 0) + 1;
            seed.GetComponent<SpriteRenderer>().sprite = spr_seedColorImg[seedcolNum];
            PlayerPrefs.SetInt("seedColor", seedcolNum);
        }
        else
        {
            seedcolNum = 0;
            seed.GetComponent<SpriteRenderer>().sprite = spr_seedColorImg[seedcolNum];
            PlayerPrefs.SetInt("seedColor", 0);
        }
        PlayerPrefs.Save();
    }
    //콜렉션
    public void collectCk()
    {
        // Shows only the button for the item now on the desk. It needs "ondesk" to be 0 to 8, the
        // values that collectNum0 to collectNum8 set.
        for (int n = 0; n < 9;n++)
        {
            collections_btn[n].SetActive(false);
        }

        int onDesk = PlayerPrefs.GetInt("ondesk", -1);
        today.GetComponent<SpriteRenderer>().sprite = spr_today[onDesk];
        collections_btn[onDesk].SetActive(true);
    }
    public void collectNum0()
    {

        // Only records the choice. The desk sprite changes when collectCk runs after it.
        PlayerPrefs.SetInt("ondesk", 0);

    }

    public void collectNum1()
    {

        PlayerPrefs.SetInt("ondesk", 1);

    }
    public void collectNum2()
    {

        PlayerPrefs.SetInt("ondesk", 2);

    }
    public void collectNum3()
    {

        PlayerPrefs.SetInt("ondesk", 3);

    }
    public void collectNum4()
    {

        PlayerPrefs.SetInt("ondesk", 4);

    }
    public void collectNum5()
    {

        PlayerPrefs.SetInt("ondesk", 5);

    }
    public void collectNum6()
    {

        PlayerPrefs.SetInt("ondesk", 6);

    }
    public void collectNum7()
    {

        PlayerPrefs.SetInt("ondesk", 7);

    }
    public void collectNum8()
    {

        PlayerPrefs.SetInt("ondesk", 8);

    }

    //엔딩

    public void endingRight()
    {
        // Moves to the next page and shows the back arrow. At page 5 the forward arrow swaps for
        // the close button, so spr_ending needs at least 6 entries.
        endingBtn.SetActive(true);
        endingNum++;
        if (endingNum == 5)
        {
            endingBtn2.SetActive(false);
            endingBtn3.SetActive(true);
        }
        endingImg.GetComponent<Image>().sprite = spr_ending[endingNum];
    }

    public void endingLeft()
    {
        // Moves to the previous page and restores the forward arrow. The back arrow hides again at
        // page 0.
        endingBtn2.SetActive(true);
        endingBtn3.SetActive(false);
        endingNum--;
        if (endingNum == 0)
        {
            endingBtn.SetActive(false);
        }
        endingImg.GetComponent<Image>().sprite = spr_ending[endingNum];
    }

    public void endingClose()
    {
        // Marks collection 8 as collected and places it on the desk.
        PlayerPrefs.SetInt("ondesk", 8);
        PlayerPrefs.SetInt("coll8", 1);
        // Any non-zero value stops the ending check in Start from showing the slideshow again.
        PlayerPrefs.SetInt("trueend7", 111);

        PlayerPrefs.Save();

        bgm_rain.mute = false;

        for (int n = 0; n < 9; n++)
        {
            collections_btn[n].SetActive(false);
        }

        txt_endingHint.SetActive(false);
        today.GetComponent<SpriteRenderer>().sprite = spr_today[8];
        collections_btn[8].SetActive(true);

        collections[8].GetComponent<Image>().sprite = spr_today[8];
        collections_choice[8].SetActive(true);

        endingImg.SetActive(false);
    }

}
