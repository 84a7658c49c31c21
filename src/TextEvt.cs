/*
 * Runs a Unity scene where taps on the character or on room objects type out dialogue lines from
 * text resources one segment at a time, while an affection value (like) and its level ("likelv")
 * are kept in PlayerPrefs. Start restores saved state, chooses which character animation and
 * buttons are visible, and splits each item resource into line arrays. Update refreshes the
 * affection bar and face each frame, promotes the level when its thresholds are met, handles the
 * two-press back-key exit, and builds shuffled orders for talk, turtle and newspaper lines. Tap
 * handlers set shared fields such as itemCK, chCk and the per-item counters, then start coroutines
 * that type into talkTxt. setActiveFalse hides the buttons while text is typing, and setActiveTrue
 * brings them back when it ends.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Almost all progress is read from and written to PlayerPrefs on demand. Examples are the level,
/// the per-tier talk counters, the item levels, the seed state and the exit style. The static like
/// is the in-memory copy of "like" that TextRun and seedY change.
/// </summary>
public class TextEvt : MonoBehaviour
{
    // 버튼
    public GameObject talkBtn, btn1, btn2;
    /// <summary>
    /// Shown together with talkTxt by ShowTalkText, by textActiveTrueF and by the first back press,
    /// and hidden by textActiveFalse.
    /// </summary>
    public GameObject talkBoxImg;
    public GameObject talkBoxBtn;
    public Text talkTxt;

    /// <summary>
    /// Accumulator that TextRun and choiceTextRun append segments to. ShowTalkText and the choice
    /// buttons reset it to a single space before each run, so every line starts fresh.
    /// </summary>
    public string talkStr = string.Empty; // Txt 문자열
    /// <summary>
    /// Filled by TextRun with a leading space followed by every segment from index 1 on. It is
    /// searched for the first 'y' and the first 'n' to label the two choice buttons.
    /// </summary>
    private string btnStr = string.Empty; // btn txt 문자열

    // txt파일 파싱
    string[] talktArr;
    int statusNum;
    /// <summary>
    /// Index in txtlist of the line that TextRun last played. choiceTextRun reads the answer lines
    /// at arrNum + 1 and arrNum + 2, so answers must sit directly below their question line in the
    /// talk file.
    /// </summary>
    int arrNum;
    /// <summary>
    /// Set to 1 by choiceBtn1 and to 2 by choiceBtn2. It selects which answer line choiceTextRun
    /// types.
    /// </summary>
    int chCk; // 선택한 버튼 확인
    /// <summary>
    /// Loaded from "endck" in Start and toggled between 1 and 2 by changeToastTxt. Value 1 gives
    /// level-dependent goodbye toasts on exit, and value 2 gives a single fixed one.
    /// </summary>
    int endck = 1;

    // txt 및 문자열   // 변경시 숫자를 변경할것
    int lineNum = 50;
    /// <summary>
    /// Line counts per affection tier: lineNum for likelv 0–1, lineNumEX for 2–3, lineNumXEX for 4
    /// and above. Each count sets both the size of the saved shuffle in Update and the point where
    /// ShowTalkText wraps that tier's counter. Every shuffled value indexes txtlist directly, so
    /// the loaded talk file needs at least that many lines.
    /// </summary>
    int lineNumEX = 85;
    int lineNumXEX = 200;
    /// <summary>
    /// Holds the part of a "0" or "1" talk line after its first 'z'. TextRun re-splits it on '/'
    /// for typing.
    /// </summary>
    string talkStrEX = " ";

    /// <summary>
    /// Labels of btn1 and btn2. TextRun fills them only for "q" lines.
    /// </summary>
    public Text btnTxt1, btnTxt2; // 버튼txt
    /// <summary>
    /// Shown when input is awaited, and turned off by ShowTalkText, textActiveTrueF and the sleep
    /// paths while text is typing.
    /// </summary>
    public Animator textCursor;
    /// <summary>
    /// Popup activated by every level-up branch in Update; lovePopup hides it again.
    /// </summary>
    public GameObject loveBtn;
    /// <summary>
    /// Shows the current exit style. Start sets it from endck and changeToastTxt switches it.
    /// </summary>
    public Text endTxt;

    // 기타 GameObject
    public GameObject optionImg;
    /// <summary>
    /// Hidden together with titleBtn by closeTitle.
    /// </summary>
    public Animator titleAniImg;
    public GameObject titleBtn;
    /// <summary>
    /// Becomes 1 on the first back press. A second press while it is still 1 quits, and Update
    /// returns it to 0 after 100 frames.
    /// </summary>
    int exit =0;
    /// <summary>
    /// Is 1 while a talk or item text is typing. The first back press is ignored while it is 1, and
    /// each coroutine sets it back to 0 when it finishes.
    /// </summary>
    int exitTalk = 0;
    /// <summary>
    /// Frame counter that runs only while exit is 1. At 100 it resets itself and exit.
    /// </summary>
    int cnt;

    // 캐릭터 Ani
    public Animator charMotion;
    /// <summary>
    /// Idle animation for likelv below 3. charMotion is the one shown while text types
    /// (setActiveFalse turns it on and setActiveTrue turns it off).
    /// </summary>
    public Animator charNomlMotion;
    public Animator charMotionGood;
    public Animator charMotionGood2; //lv5 이상
    public Animator charMotionGood3; //lv6 이상
    public Animator charMotionGood4; //lv8 이상
    public Animator charMotionGood5; //lv10 이상
    public Animator charMotionGood6; //lv14(EX) 이상
    /// <summary>
    /// Sleep animations picked by "sleep": above 3 gives charSleepGoodM, 2–3 gives
    /// charSleepMotion2, anything lower gives charSleepMotion.
    /// </summary>
    public Animator charSleepMotion;
    public Animator charSleepMotion2;
    public Animator charSleepGoodM;

    // 호감도 속성
    public static int like;
    /// <summary>
    /// Displays like against "maxlike". Both are reassigned every frame in Update, and each
    /// level-up resets like to 0.
    /// </summary>
    public Slider sld_like;
    /// <summary>
    /// Its SpriteRenderer sprite is set from spr_face according to likelv in Update and at
    /// level-up.
    /// </summary>
    public GameObject face;
    /// <summary>
    /// Indices 1 to 5 are used, so the array needs at least six sprites. Every level from 5 up
    /// shares index 5.
    /// </summary>
    public Sprite[] spr_face;
    /// <summary>
    /// Hint for the next level. Update writes one fixed text per likelv from 1 to 5 and beyond.
    /// </summary>
    public Text txt_likeLv;
    /// <summary>
    /// Written only from likelv 6 upward as likelv − 5; for example, likelv 9 shows "4".
    /// </summary>
    public Text txt_faceLv;

    // txt추출 인덱스
    private TextAsset txtFile;
    /// <summary>
    /// Lines of the talk file loaded by SetTalkA to SetTalkE, split on '\n'. Each line is split
    /// again on '/'. Segment 1 is a type marker that TextRun checks for "q", "0" or "1".
    /// </summary>
    private string[] txtlist; // 전체 text 파싱
    int j;
    /// <summary>
    /// Scratch permutation built in Update. Its entries are saved one per key as "strNor"+i,
    /// "strEX"+i or "strXEX"+i, and those saved values are the txtlist indexes that TextRun later
    /// plays.
    /// </summary>
    int[] jArr; // 배열번호의 txt 뽑기
    string strNor; //txtlist[arrNum]의 값을 위한  string 스토리지 임시값 픽스
    string strEX; //txtlist[arrNum]       " "       "
    string strXEX; //txtlist[arrNum]     " "       "
    /// <summary>
    /// These three mirror the PlayerPrefs counters of the same names. Each counts how many lines of
    /// its tier have been played in the current cycle, and Update reloads all three every frame.
    /// </summary>
    int strEXcount;
    int strNorcount;
    int strXEXcount;
    /// <summary>
    /// While 0, Update rebuilds the saved order for the current tier (only if that tier's counter
    /// is 0) and then sets it to 1. Start's first-run branch, every level-up and every counter wrap
    /// in ShowTalkText set it back to 0.
    /// </summary>
    int taCk; // 클릭 방지 변수

    ////////////////////////////////////////////////////////// 아이템 부분 //////////////////////////////////////////////////////////
    private string[] itTxtlist;   // 아이템 추출을 위해 가져오는 txt 파일
    private string[] itTalktArr;  // 아이템별 배열값을 넣어줄 값
    private int[] itJArr;           // 전체 배열값을 랜덤으로 추출해 넣어줄 값 => 숫자값만
    private string itTalkStr  = string.Empty; // string 변수 초깃값을 공백으로 만들어줌 + 아이템을 위한 스트링 변수
    /// <summary>
    /// Position in itJArr of the next turtle line. showItemTurtle wraps it at itLineNum.
    /// </summary>
    private int itNum;                              // 아이템 txt (랜덤)
    private int itLineNum = 4;                      // 전체 줄번호
    /// <summary>
    /// While 0, the next Update reshuffles itJArr and then sets it to 1.
    /// </summary>
    private int itCk;                               // 1회만 확인

    // turtle
    public GameObject turtleBtn;

    // window
    private string[] iwiTxtlist;   // 위에 설명 상동
    private string[] iwiTalktArr;  // 위에 설명 상동
    private int[] iwiJArr;           // 위에 설명 상동
    private string iwiTalkStr = string.Empty; // 위에 설명 상동
    /// <summary>
    /// Tap counter that wraps at iwiLineNum. The window text itself is picked in showItemRun by the
    /// "window" level, not by this counter.
    /// </summary>
    private int iwiNum;
    private int iwiLineNum = 9;                     // txt 전체 줄번호
    public GameObject windowBtn;

    // book
    private string[] ibTxtlist;   // 위에 설명 상동
    private string[] ibTalktArr;  // 위에 설명 상동
    private int[] ibJArr;           // 위에 설명 상동
    private string ibTalkStr = string.Empty; // 위에 설명 상동
    /// <summary>
    /// Tap counter that wraps at ibLineNum. The book line is picked by the "book" level.
    /// </summary>
    private int ibNum;
    private int ibLineNum = 10;                      // 위에 설명 상동
    public GameObject bookBtn;

    // light
    private string[] ilTxtlist;   // 위에 설명 상동
    private string[] ilTalktArr;  // 위에 설명 상동
    private int[] ilJArr;           // 위에 설명 상동
    private string ilTalkStr = string.Empty; // 위에 설명 상동
    /// <summary>
    /// showItemLight resets it once it reaches 2, so it cycles 0, 1, 2 and never reaches ilLineNum.
    /// The light line is picked by the "light" level.
    /// </summary>
    private int ilNum;
    private int ilLineNum = 6;                      // 위에 설명 상동
    public GameObject lightBtn;

    // wall
    private string[] iwaTxtlist;   // 위에 설명 상동
    private string[] iwaTalktArr;  // 위에 설명 상동
    private int[] iwaJArr;           // 위에 설명 상동
    private string iwaTalkStr = string.Empty; // 위에 설명 상동
    /// <summary>
    /// Tap counter that wraps at iwaLineNum. The wall line is picked by the "wall" level.
    /// </summary>
    private int iwaNum;
    private int iwaLineNum = 3;                     // 위에 설명 상동
    public GameObject wallBtn;

    // newsTxt
    public Text newsBigTxt;
    public Text newsMidTxt;
    public Text newsSmlTxt;
    public Text newsWhTxt;      // 신문속 신문
    public Text newsWhAndTxt;   // 신문속 신문 칸
    private string[] newsTxtlist;   // 위에 설명 상동
    private string[] newsWhTxtlist; // 신문속 신문 
    private string[] newsTxttArr;  // 위에 설명 상동
    private string[] newsWhTxttArr; // 신문속 신문
    private string newsTxtStr = string.Empty; // 위에 설명 상동
    private string newsWhTxtStr = string.Empty; // 위에 설명 상동
    /// <summary>
    /// Position in newsJArr of the next headline. After newsLineNum draws, showNewspaper sets it
    /// back to 0 and clears newsCk, so Update reshuffles.
    /// </summary>
    private int newsInt;
    private int newsCk; // newsInt 1회 초기화 하기위한 변수
    /// <summary>
    /// Advances in step with newsInt and is reset with it. Only the first newsLineNum positions of
    /// newsWhJArr are therefore read per cycle.
    /// </summary>
    private int newsWhInt; // newsInt 1회 초기화 하기위한 변수
    private int newsWhCk; // newsInt 1회 초기화 하기위한 변수
    private int[] newsJArr;           // 위에 설명 상동
    private int[] newsWhJArr;        // 신문속 신문
    /// <summary>
    /// Size of both shuffled orders. The newspaper file needs at least 60 lines and the comic file
    /// at least 100, since the shuffled values index them directly.
    /// </summary>
    private int newsLineNum = 60;                     // 위에 설명 상동
    private int newsWhLineNum = 100;                     // 신문속 신문


    // seed
    private string[] iseTxtlist;   // 위에 설명 상동
    private string[] iseTalktArr;  // 위에 설명 상동
    private int[] iseJArr;           // 위에 설명 상동
    private string iseTalkStr = string.Empty; // 위에 설명 상동
    private int iseNum;
    private int iseLineNum = 9;                     // 위에 설명 상동
    private int iseCk; // 시드 정리
    public GameObject seedBtn;
    /// <summary>
    /// Watering prompt. The seed case of showItemRun shows it when awake and the plant is not
    /// finished; seedY and seedN hide it.
    /// </summary>
    public GameObject seedTxt;
    /// <summary>
    /// Cost prompt written by showItemSeed as "seed" × 1000. seedY replaces it with a message when
    /// upgrade.rain is short.
    /// </summary>
    public Text txt_seedW;
    /// <summary>
    /// Activated when "seedtime" is 9, at the same time as "flower" is set to 10, which gives one
    /// extra heart per talk in TextRun.
    /// </summary>
    public GameObject flowerImg;
    /// <summary>
    /// Shown instead of the seed text when upgrade.seedCK is 1, and hidden by closeWetBtn.
    /// </summary>
    public GameObject wetBtn;

    ////////////////////////////////////////////////////////// /아이템 부분 //////////////////////////////////////////////////////////

    // exItem
    int itemCK;
    /// <summary>
    /// Item level read from PlayerPrefs inside showItemRun, then used (sometimes minus 1) as the
    /// line index into that item's text.
    /// </summary>
    int changeItem;

    // clock
    private string[] iclTxtlist;   // 위에 설명 상동
    private string[] iclTalktArr;  // 위에 설명 상동
    private int[] iclJArr;           // 위에 설명 상동
    private string iclTalkStr = string.Empty; // 위에 설명 상동
    /// <summary>
    /// Cycles 0, 1, 2 like ilNum. The clock line is picked by the "clock" level minus 1.
    /// </summary>
    private int iclNum;
    private int iclLineNum = 5;                     // 위에 설명 상동
    public GameObject clockBtn;

    // picture
    private string[] iplTxtlist;   // 위에 설명 상동
    private string[] iplTalktArr;  // 위에 설명 상동
    private int[] iplJArr;           // 위에 설명 상동
    private string iplTalkStr = string.Empty; // 위에 설명 상동
    /// <summary>
    /// Cycles 0, 1, 2 like ilNum. The picture line is picked by the "draw" level minus 1.
    /// </summary>
    private int iplNum;
    private int iplLineNum = 9;                     // 위에 설명 상동
    public GameObject pictureBtn;

    // 꿈 일기(dream)
    public Text sleepTxt;
    private string[] sleepTxtlist;  // 위에 설명 상동
    private string[] sleepTxttArr;  // 위에 설명 상동
    private string sleepTxtStr = string.Empty; // 위에 설명 상동
    /// <summary>
    /// Copy of "sleepcount" that showDream advances before displaying; it picks the line of the
    /// dream file.
    /// </summary>
    private int sleepInt;
    private int sleepCk; // sleepInt 1회 초기화 하기위한 변수
    /// <summary>
    /// Upper bound for the dream counter. showDream can display indices 0 through 58, so the dream
    /// file needs 59 lines.
    /// </summary>
    private int sleepLineNum = 58;                     // 위에 설명 상동
    private int[] sleepArr;           // 위에 설명 상동

    // 버튼왔다 돌아가는 부분 쿨타임
    int exCk;

    // 종료화면
    public GameObject endImg;

    // 금붕어
    public GameObject goldfishBtn;
    /// <summary>
    /// Accumulator for the fixed goldfish text. showGoldFigh clears it before each run.
    /// </summary>
    private string goldfishTxt;

    // Use this for initialization
    void Start()
    {
        // One-time setup. While this PlayerPrefs int is still 0, all three talk counters are
        // zeroed and the key is set to 404, so later launches skip this block.
        if (PlayerPrefs.GetInt("edasdsd0404", 0) == 0)
        {
            PlayerPrefs.SetInt("strNorcount", 0);
            PlayerPrefs.SetInt("strEXcount", 0);
            PlayerPrefs.SetInt("strXEXcount", 0);
            taCk = 0;
            PlayerPrefs.SetInt("edasdsd0404", 404);
        }
        // Both static values are cleared on every start of this scene.
        wepMaker_park.wepShow = 0;
        wepMaker_park.leafShow = 0;

        // 호감도 배경 체크
        if (PlayerPrefs.GetInt("likelv", 0) == 1)
        {
            // Restores the bar maximum for the saved level. Level 1 gives 122, 2 gives 245, 3
            // gives 360, and 4 or more gives 415; these are the same values the level-up branches
            // in Update store. Level 0 leaves "maxlike" as saved, with Update falling back to 50.
            PlayerPrefs.SetFloat("maxlike", 122f);
        }
        if (PlayerPrefs.GetInt("likelv", 0) == 2)
        {
            PlayerPrefs.SetFloat("maxlike", 245f);
        }
        if (PlayerPrefs.GetInt("likelv", 0) == 3)
        {
            PlayerPrefs.SetFloat("maxlike", 360f);
        }
        if (PlayerPrefs.GetInt("likelv", 0) >= 4)
        {
            PlayerPrefs.SetFloat("maxlike", 415f);
        }

        //시계체크
        if (PlayerPrefs.GetInt("clock", 0) >= 1)
        {
            // The clock button appears only once "clock" is at least 1. This matches
            // setActiveTrue, and the clock text uses "clock" − 1 as its index.
            clockBtn.SetActive(true);
        }
        else
        {
            clockBtn.SetActive(false);
        }

        //그림체크
        if (PlayerPrefs.GetInt("draw", 0) >= 1)
        {
            pictureBtn.SetActive(true);
        }
        else
        {
            pictureBtn.SetActive(false);
        }

        //달고나체크
        if (PlayerPrefs.GetInt("dalgona", 0) >= 14)
        {
            // The goldfish button needs "dalgona" of at least 14, the same test that setActiveTrue
            // uses.
            goldfishBtn.SetActive(true);
        }
        else
        {
            goldfishBtn.SetActive(false);
        }

        //올타이틀제거
        if (PlayerPrefs.GetInt("scene", 0) >= 1)
        {
            // A "scene" value of 1 or more skips the title. The key is then cleared, so the next
            // load shows the title again unless something sets it before that.
            closeTitle();
        }
        PlayerPrefs.SetInt("scene", 0);


        //캐릭터모션
        //캐릭터 수면 모션
        if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
        {
            // Sleeping: the dialogue box is hidden and one sleep animation is chosen by "sleep",
            // while every awake animation below is turned off.
            textActiveFalse();
            if (PlayerPrefs.GetInt("sleep", 0) > 3)
            {
                charSleepGoodM.gameObject.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("sleep", 0) > 1)
            {
                charSleepMotion2.gameObject.SetActive(true);
            }
            else
            {
                charSleepMotion.gameObject.SetActive(true);
            }
            charMotion.gameObject.SetActive(false);
            charMotionGood.gameObject.SetActive(false);
            charMotionGfalse();
            charNomlMotion.gameObject.SetActive(false);
        }
        else
        {
            // Awake: all sleep animations are turned off and one affection animation is picked
            // from the highest matching threshold. For example, likelv 7 fails the 14, 10 and 8
            // tests and lands on ≥ 6, which shows charMotionGood3 only. setActiveTrue repeats this
            // table.
            charSleepGoodM.gameObject.SetActive(false);
            charSleepMotion.gameObject.SetActive(false);
            charSleepMotion2.gameObject.SetActive(false);

            //호감도 체크
            if (PlayerPrefs.GetInt("likelv", 0) >= 14)
            {
                charNomlMotion.gameObject.SetActive(false);
                charMotionGood.gameObject.SetActive(false);
                charMotionGood2.gameObject.SetActive(false);
                charMotionGood3.gameObject.SetActive(false);
                charMotionGood4.gameObject.SetActive(false);
                charMotionGood5.gameObject.SetActive(false);
                charMotionGood6.gameObject.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("likelv", 0) >= 10)
            {
                charNomlMotion.gameObject.SetActive(false);
                charMotionGood.gameObject.SetActive(false);
                charMotionGood2.gameObject.SetActive(false);
                charMotionGood3.gameObject.SetActive(false);
                charMotionGood4.gameObject.SetActive(false);
                charMotionGood5.gameObject.SetActive(true);
                charMotionGood6.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("likelv", 0) >= 8)
            {
                charNomlMotion.gameObject.SetActive(false);
                charMotionGood.gameObject.SetActive(false);
                charMotionGood2.gameObject.SetActive(false);
                charMotionGood3.gameObject.SetActive(false);
                charMotionGood4.gameObject.SetActive(true);
                charMotionGood5.gameObject.SetActive(false);
                charMotionGood6.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("likelv", 0) >= 6)
            {
                charNomlMotion.gameObject.SetActive(false);
                charMotionGood.gameObject.SetActive(false);
                charMotionGood2.gameObject.SetActive(false);
                charMotionGood3.gameObject.SetActive(true);
                charMotionGood4.gameObject.SetActive(false);
                charMotionGood5.gameObject.SetActive(false);
                charMotionGood6.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("likelv", 0) >= 5)
            {
                charNomlMotion.gameObject.SetActive(false);
                charMotionGood.gameObject.SetActive(false);
                charMotionGood2.gameObject.SetActive(true);
                charMotionGood3.gameObject.SetActive(false);
                charMotionGood4.gameObject.SetActive(false);
                charMotionGood5.gameObject.SetActive(false);
                charMotionGood6.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("likelv", 0) >= 3)
            {
                charNomlMotion.gameObject.SetActive(false);
                charMotionGood.gameObject.SetActive(true);
                charMotionGood2.gameObject.SetActive(false);
                charMotionGood3.gameObject.SetActive(false);
                charMotionGood4.gameObject.SetActive(false);
                charMotionGood5.gameObject.SetActive(false);
                charMotionGood6.gameObject.SetActive(false);
            }
            else
            {
                charNomlMotion.gameObject.SetActive(true);
                charMotionGood.gameObject.SetActive(false);
                charMotionGood2.gameObject.SetActive(false);
                charMotionGood3.gameObject.SetActive(false);
                charMotionGood4.gameObject.SetActive(false);
                charMotionGood5.gameObject.SetActive(false);
                charMotionGood6.gameObject.SetActive(false);
            }
        }

        // Defaults to 1. A stored value other than 1 or 2 leaves endTxt as it was set in the
        // editor.
        endck = PlayerPrefs.GetInt("endck", 1);
        if (endck == 2)
        {
            endTxt.text = "종료메세지A";
        }
        else if (endck == 1)
        {
            endTxt.text = "종료메세지B";
        }

        // The in-memory like starts from the saved value. TextRun and seedY both increment it and
        // write it back.
        like = PlayerPrefs.GetInt("like", 0);

        #region ////////////////////////////////////////////////////////// 아이템 부분 //////////////////////////////////////////////////////////
        // 거북이
        txtFile = Resources.Load("itemTurtle") as TextAsset;
        // Each resource is split on '\n' into an array of lines. txtFile is reused for every load,
        // so only the arrays keep the content. A missing resource makes the cast null, and the
        // following .text access throws.
        itTxtlist = txtFile.text.Split('\n');

        // 창문
        txtFile = Resources.Load("itemWindow") as TextAsset;
        iwiTxtlist = txtFile.text.Split('\n');

        // 책
        txtFile = Resources.Load("itemBooks") as TextAsset;
        ibTxtlist = txtFile.text.Split('\n');

        // 전구
        txtFile = Resources.Load("itemLight") as TextAsset;
        ilTxtlist = txtFile.text.Split('\n');

        // 벽
        txtFile = Resources.Load("itemWall") as TextAsset;
        iwaTxtlist = txtFile.text.Split('\n');

        // 신문
        txtFile = Resources.Load("newsTxt") as TextAsset;
        newsTxtlist = txtFile.text.Split('\n');

        // 신문속 그림
        txtFile = Resources.Load("comicTxt") as TextAsset;
        newsWhTxtlist = txtFile.text.Split('\n');

        // 시드
        txtFile = Resources.Load("itemSeed") as TextAsset;
        iseTxtlist = txtFile.text.Split('\n');

        // 시계
        txtFile = Resources.Load("itemClock") as TextAsset;
        iclTxtlist = txtFile.text.Split('\n');

        // 그림
        txtFile = Resources.Load("itemPicture") as TextAsset;
        iplTxtlist = txtFile.text.Split('\n');

        // 꿈 일기
        txtFile = Resources.Load("dream") as TextAsset;
        sleepTxtlist = txtFile.text.Split('\n');
        #endregion ////////////////////////////////////////////////////////// /아이템 부분 //////////////////////////////////////////////////////////



    }

    void Update()
    {
        // Debug-style readout: liket copies like every frame, and likett shows it next to
        // upgrade.heart.
        liket = like;
        likett.text = "" + liket + " " + upgrade.heart;

        #region  /////////////////////////// 수면모드 탈출 ///////////////////////////
        // While asleep, every frame forces the awake animations off and a sleep animation on.
        // "sleeponeck" triggers a one-time hide of the dialogue, cursor and seed prompt and is
        // cleared straight away.
        if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
        {
            if (PlayerPrefs.GetInt("sleeponeck", 0) == 1)
            {
                textActiveFalse();
                textCursor.gameObject.SetActive(false);
                charMotion.gameObject.SetActive(false);
                charMotionGood.gameObject.SetActive(false);
                charMotionGfalse();

                charNomlMotion.gameObject.SetActive(false);
                seedTxt.SetActive(false);
                PlayerPrefs.SetInt("sleeponeck", 0);
            }

            charMotionGfalse();
            charMotionGood.gameObject.SetActive(false);

            charNomlMotion.gameObject.SetActive(false);
            if (PlayerPrefs.GetInt("sleep", 0) > 3)
            {
                charSleepGoodM.gameObject.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("sleep", 0) > 1)
            {
                charSleepMotion2.gameObject.SetActive(true);
            }
            else
            {
                charSleepMotion.gameObject.SetActive(true);
            }

        }
        #endregion

        // Both are reassigned every frame, so the bar follows like as soon as TextRun, seedY or a
        // level-up changes it.
        sld_like.value = like;
        sld_like.maxValue = PlayerPrefs.GetFloat("maxlike", 50f);

        #region /////////////////////호감도 이미지~~//////////////////////
        // Face sprite and hint text per level. Level 0 matches no branch and keeps whatever is
        // already shown. From level 6 up, spr_face[5] is reused and txt_faceLv shows the level
        // offset.
        if (PlayerPrefs.GetInt("likelv", 0) == 1)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[1];
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.4이상";
        }
        if (PlayerPrefs.GetInt("likelv", 0) == 2)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[2];
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.6이상";
        }
        if (PlayerPrefs.GetInt("likelv", 0) == 3)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[3];
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.8이상";
        }
        if (PlayerPrefs.GetInt("likelv", 0) == 4)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[4];
            txt_likeLv.text = "..할 말이 있어";
        }
        if (PlayerPrefs.GetInt("likelv", 0) == 5)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[5];
            txt_likeLv.text = "고마워 :)";
        }
        if (PlayerPrefs.GetInt("likelv", 0) >= 6)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[5];
            txt_likeLv.text = "고마워 :)";
            txt_faceLv.text = "" + (PlayerPrefs.GetInt("likelv", 0) - 5);
        }
        #endregion

        #region ///// 버튼 튀어나오기 체크 ///////
        // Quit countdown. The second back press sets exCk to 1, it then grows by one per frame,
        // and at 40 the application quits. While it counts, the else-if chain skips the Escape
        // check, so further presses do nothing.
        if (exCk >= 1 && exCk < 40)             // 쿨타임 체크
        { exCk++; }
        else if (exCk >= 40)                    // 쿨타임 체크와 동시에 종료
        {
            Application.Quit();
        }
        #endregion

        #region //////////// 종료 ///////////
        else if (Input.GetKeyDown(KeyCode.Escape)) // Back Button 대체
        {
            // Second press: a goodbye toast is chosen by sleep state, then by endck and likelv.
            // endImg is shown and the countdown starts.
            if (exit == 1)
            {
                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    AndroidDialogAndToastBinding.instance.toastLong("쿨쿨... 잘가");

                }
                else
                {
                    if (endck == 1)
                    {
                        // Levels 0 to 4 each have their own farewell; every level of 5 and above
                        // shares the default one.
                        switch (PlayerPrefs.GetInt("likelv", 0))
                        {
                            case 0: AndroidDialogAndToastBinding.instance.toastLong("..잘가");
                                break;

                            case 1: AndroidDialogAndToastBinding.instance.toastLong("잘가..");
                                break;

                            case 2: AndroidDialogAndToastBinding.instance.toastLong("안녕 잘가.");
                                break;

                            case 3: AndroidDialogAndToastBinding.instance.toastLong("즐거웠어 잘가.");
                                break;

                            case 4: AndroidDialogAndToastBinding.instance.toastLong("잘가 좋은하루 보내.");
                                break;

                            default: AndroidDialogAndToastBinding.instance.toastLong("잘가. 친구");
                                break;
                        }// switch (PlayerPrefs.GetInt("likelv", 0))   
                    }// if(endck == 1)          
                    else if (endck == 2)
                    {
                        AndroidDialogAndToastBinding.instance.toastLong("잘가");
                    }// else if(endck == 2) 
                }//else
                endImg.SetActive(true);
                exCk = 1;
            }
            else
            {
                // First press: ignored while text is typing (exitTalk 1). Otherwise it stores
                // "closeImgAll" as 1, arms exit and writes a "press again to quit" prompt that
                // depends on sleep state.
                if (exitTalk != 1)
                {
                    PlayerPrefs.SetInt("closeImgAll", 1);
                    exit = 1;

                    talkTxt.gameObject.SetActive(true);
                    talkBoxImg.SetActive(true);
                    talkBoxBtn.SetActive(true);
                    textCursor.gameObject.SetActive(true);
                    if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                    {
                        talkTxt.text = "(자고있다.)\n(뒤로가기를 한번 더 누르면 종료됩니다)";
                    }
                    else
                    {
                        talkTxt.text = "가는 거야?\n(뒤로가기를 한번 더 누르면 종료됩니다)";
                    }
                }
            }

        }
        // Limits the window for the second press. The frame of the first press already counts as
        // 1, and on the 100th frame exit reverts to 0 and the prompt is replaced, so a later press
        // starts over.
        if (exit == 1) { cnt++; }
        if (cnt == 100)
        {
            if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
            { talkTxt.text = "..쿨쿨"; }
            else
            { talkTxt.text = "..흠"; }
            exit = 0;
            cnt = 0;
        }
        #endregion // 종료

        #region ////////////////////////////////////////////////// upgrade 부분 //////////////////////////////////////////////////
        // Level-up checks, tested in order so at most one fires per frame. Each branch resets like
        // to 0, stores the new "maxlike" and "likelv", and stores "changeT", which selects the
        // talk file in ShowTalkText. It also sets taCk to 0 and shows loveBtn. Example: likelv 2,
        // like 250, book 6 and window 7 fail the first three tests and match the ≥ 240 one, giving
        // likelv 3, maxlike 360 and changeT 3.
        if (like >= 400 && PlayerPrefs.GetInt("likelv", 0) >= 5 && PlayerPrefs.GetInt("book", 0) >= 8 && PlayerPrefs.GetInt("window", 0) >= 8)
        {
            PlayerPrefs.SetInt("changeT", 4);
            sld_like.maxValue = 415;
            face.GetComponent<SpriteRenderer>().sprite = spr_face[5];
            like = 0;
            PlayerPrefs.SetInt("like", like);
            sld_like.value = like;
            PlayerPrefs.SetFloat("maxlike", sld_like.maxValue);
            PlayerPrefs.SetInt("likelv", PlayerPrefs.GetInt("likelv", 0) + 1);
            taCk = 0;
            txt_likeLv.text = "고마워 :)";
            loveBtn.SetActive(true);
        }
        else if (like >= 400 && PlayerPrefs.GetInt("likelv", 0) == 4 && PlayerPrefs.GetInt("book", 0) >= 8 && PlayerPrefs.GetInt("window", 0) >= 8)
        {
            // Level 4 to 5 requires the same 400 like and book and window of at least 8 as the
            // open-ended branch above. It sets 5 directly instead of incrementing.
            PlayerPrefs.SetInt("changeT", 4);
            sld_like.maxValue = 415;
            face.GetComponent<SpriteRenderer>().sprite = spr_face[5];
            like = 0;
            PlayerPrefs.SetInt("like", like);
            sld_like.value = like;
            PlayerPrefs.SetFloat("maxlike", sld_like.maxValue);
            PlayerPrefs.SetInt("likelv", 5);
            taCk = 0;
            txt_likeLv.text = "고마워 :)";
            loveBtn.SetActive(true);
        }
        else if (like >= 350 && PlayerPrefs.GetInt("likelv", 0) == 3 && PlayerPrefs.GetInt("book", 0) >= 8 && PlayerPrefs.GetInt("window", 0) >= 8)
        {
            PlayerPrefs.SetInt("changeT", 4);
            sld_like.maxValue = 415;
            face.GetComponent<SpriteRenderer>().sprite = spr_face[4];
            like = 0;
            PlayerPrefs.SetInt("like", like);
            sld_like.value = like;
            PlayerPrefs.SetFloat("maxlike", sld_like.maxValue);
            PlayerPrefs.SetInt("likelv", 4);
            taCk = 0;
            txt_likeLv.text = "..할 말이 있어";
            loveBtn.SetActive(true);
        }
        else if (like >= 240 && PlayerPrefs.GetInt("likelv", 0) == 2 && PlayerPrefs.GetInt("book", 0) >= 6 && PlayerPrefs.GetInt("window", 0) >= 6)
        {
            PlayerPrefs.SetInt("changeT", 3);
            sld_like.maxValue = 360;
            face.GetComponent<SpriteRenderer>().sprite = spr_face[3];
            like = 0;
            PlayerPrefs.SetInt("like", like);
            sld_like.value = like;
            PlayerPrefs.SetFloat("maxlike", sld_like.maxValue);
            PlayerPrefs.SetInt("likelv", 3);
            taCk = 0;
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.8이상";
            loveBtn.SetActive(true);
        }
        else if (like >= 120 && PlayerPrefs.GetInt("likelv", 0) == 1 && PlayerPrefs.GetInt("book", 0) >= 4 && PlayerPrefs.GetInt("window", 0) >= 4)
        {
            PlayerPrefs.SetInt("changeT", 2);
            sld_like.maxValue = 245;
            face.GetComponent<SpriteRenderer>().sprite = spr_face[2];
            like = 0;
            PlayerPrefs.SetInt("like", like);
            sld_like.value = like;
            PlayerPrefs.SetFloat("maxlike", sld_like.maxValue);
            PlayerPrefs.SetInt("likelv", 2);
            taCk = 0;
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.6이상";
            loveBtn.SetActive(true);
        }
        else if (like >= 50 && PlayerPrefs.GetInt("likelv", 0) == 0 && PlayerPrefs.GetInt("book", 0) >= 2 && PlayerPrefs.GetInt("window", 0) >= 2)
        {
            PlayerPrefs.SetInt("changeT", 1);
            sld_like.maxValue = 122;
            face.GetComponent<SpriteRenderer>().sprite = spr_face[1];
            like = 0;
            PlayerPrefs.SetInt("like", like);
            sld_like.value = like;
            PlayerPrefs.SetFloat("maxlike", sld_like.maxValue);
            PlayerPrefs.SetInt("likelv", 1);
            taCk = 0;
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.4이상";
            loveBtn.SetActive(true);
        }
        #endregion
        #region /////////////////// txt /////////////////////
        // Counters are reloaded every frame, so ShowTalkText compares against the stored values.
        strXEXcount = PlayerPrefs.GetInt("strXEXcount", 0);
        strEXcount = PlayerPrefs.GetInt("strEXcount", 0);
        strNorcount = PlayerPrefs.GetInt("strNorcount", 0);

        // Builds the saved play order only for the current tier and only when that tier's counter
        // is 0, meaning a fresh cycle. A resumed session with a non-zero counter keeps the order
        // already saved. taCk then goes to 1, so this block does not run again until taCk is
        // cleared.
        if (taCk == 0)      // 0이라서 값을 넣어줄 수 있는 것  
        {
            if (PlayerPrefs.GetInt("likelv", 0) >= 4)               // 레벨 확인
            {
                if (strXEXcount == 0)
                {
                    // 최초 배열값을 txt 개수 만큼 만들어주기
                    jArr = Enumerable.ToArray(Enumerable.Range(0, lineNumXEX));

                    // j 배열 값을 랜덤으로 섞어주기
                    for (int i = 0; i < lineNumXEX; i++)
                    {
                        // Swapping position i with a random position r keeps the array a
                        // permutation, so every line index occurs exactly once per cycle.
                        int r = Random.Range(0, lineNumXEX);
                        int tArand = jArr[r];
                        jArr[r] = jArr[i];
                        jArr[i] = tArand;

                    }// for

                    // Positions are saved under "strXEX0" to "strXEX199" so the order survives
                    // restarts. TextRun reads position strXEXcount.
                    for (int i = 0; i < lineNumXEX; i++)
                    {
                        strXEX = "strXEX" + i;
                        PlayerPrefs.SetInt(strXEX, jArr[i]);
                    }// for
                }// if(strXEXcount == 0)
            }// if(~~)
            else if (PlayerPrefs.GetInt("likelv", 0) >= 2)
            {
                if (strEXcount == 0)
                {
                    // 최초 배열값을 txt 개수 만큼 만들어주기
                    jArr = Enumerable.ToArray(Enumerable.Range(0, lineNumEX));

                    // j 배열 값을 랜덤으로 섞어주기
                    for (int i = 0; i < lineNumEX; i++)
                    {
                        int r = Random.Range(0, lineNumEX);
                        int tArand = jArr[r];
                        jArr[r] = jArr[i];
                        jArr[i] = tArand;

                    }// for

                    for (int i = 0; i < lineNumEX; i++)
                    {
                        strEX = "strEX" + i;
                        PlayerPrefs.SetInt(strEX, jArr[i]);

                    }// for
                }// if(~~) 
            }// else
            else if (strNorcount == 0)
            {
                // 최초 배열값을 txt 개수 만큼 만들어주기
                jArr = Enumerable.ToArray(Enumerable.Range(0, lineNum));

                // j 배열 값을 랜덤으로 섞어주기
                for (int i = 0; i < lineNum; i++)
                {
                    int r = Random.Range(0, lineNum);
                    int tArand = jArr[r];
                    jArr[r] = jArr[i];
                    jArr[i] = tArand;

                }// for

                for (int i = 0; i < lineNum; i++)
                {
                    strNor = "strNor" + i;
                    PlayerPrefs.SetInt(strNor, jArr[i]);

                }// for
            } // else if (~~)
            // Set even when no shuffle was needed because the counter was non-zero.
            taCk = 1;
        } // if (~~)
        #endregion

        /////////////////// 아이템 부분 /////////////////////
        if (itCk == 0)
        {
            // 최초 배열값을 txt 개수 만큼 만들어주기
            itJArr = Enumerable.ToArray(Enumerable.Range(0, itLineNum));

            // j 배열 값을 랜덤으로 섞어주기
            for (int i = 0; i < itLineNum; i++)
            {
                // Turtle order: a permutation of 0 to 3, read at position itNum by the turtle case
                // of showItemRun.
                int r = Random.Range(0, itLineNum);
                int tArand = itJArr[r];
                itJArr[r] = itJArr[i];
                itJArr[i] = tArand;
            }
            itCk = 1;
        }

        /////////////////// 신문 부분 /////////////////////
        if (newsCk == 0)
        {
            // 최초 배열값을 txt 개수 만큼 만들어주기
            newsJArr = Enumerable.ToArray(Enumerable.Range(0, newsLineNum));

            // j 배열 값을 랜덤으로 섞어주기
            for (int i = 0; i < newsLineNum; i++)
            {
                // Newspaper order over 60 headline lines. It is rebuilt after showNewspaper clears
                // newsCk.
                int r = Random.Range(0, newsLineNum);
                int tArand = newsJArr[r];
                newsJArr[r] = newsJArr[i];
                newsJArr[i] = tArand;
            }
            newsCk = 1;
        }// if (newsCk == 0)

        if (newsWhCk == 0)
        {
            // 최초 배열값을 txt 개수 만큼 만들어주기
            newsWhJArr = Enumerable.ToArray(Enumerable.Range(0, newsWhLineNum));

            // j 배열 값을 랜덤으로 섞어주기
            for (int i = 0; i < newsWhLineNum; i++)
            {
                // Comic order over 100 lines, rebuilt whenever showNewspaper clears newsWhCk.
                int r = Random.Range(0, newsWhLineNum);
                int tArand = newsWhJArr[r];
                newsWhJArr[r] = newsWhJArr[i];
                newsWhJArr[i] = tArand;
            }
            newsWhCk = 1;
        }// if (newsWhCk == 0)

    }// 업데이트 끝
    /// <summary>
    /// liket mirrors like each frame for the likett label.
    /// </summary>
    public int liket;
    public Text likett;
    
    #region ////////////////////////////////////////////////// showTalkText() //////////////////////////////////////////////////
    /// <summary>
    /// Runs once per talk tap. It adds 1 like, and it adds hearts to "coin" by level: 0 gives 2, 1
    /// gives 3, 2 gives 4, 3 gives 5, 4 gives 6, higher gives 7, plus 1 more when "flower" is 10.
    /// Example: likelv 3 with the flower finished adds 6 coins.
    /// </summary>
    IEnumerator TextRun()       // 코루틴
    {
        like++;

        PlayerPrefs.SetInt("like", like);       // like값을 기본적으로 1씩 추가 시켜줘라
        sld_like.value = like;

        // upgrade.heart is reloaded from "coin" before adding, so the stored total is the base
        // even if the static value drifted.
        upgrade.heart = PlayerPrefs.GetInt("coin", 0);
        switch (PlayerPrefs.GetInt("likelv", 0))
        {
            case 0: upgrade.heart += 2; break;

            case 1: upgrade.heart += 3; break;

            case 2: upgrade.heart += 4; break;

            case 3: upgrade.heart += 5; break;

            case 4: upgrade.heart += 6; break;

            default: upgrade.heart += 7; break;

        }//switch

        if (PlayerPrefs.GetInt("flower", 0) == 10)
        {
            upgrade.heart += 1;
        }

        PlayerPrefs.SetInt("coin", upgrade.heart);

        // Hides every button and switches to the talking animation until the line finishes.
        setActiveFalse();

        // The tier counter gives a position, and the value saved at that position is the txtlist
        // line to play. For example, strNorcount 3 with "strNor3" = 17 plays txtlist[17].
        // StartCoroutine runs this body up to its first yield inside the call, so the counter is
        // read before ShowTalkText increments it.
        if (PlayerPrefs.GetInt("likelv", 0) >= 4)
        {
            strXEXcount = PlayerPrefs.GetInt("strXEXcount", 0);
            strXEX = "strXEX" + strXEXcount;
            talktArr = txtlist[PlayerPrefs.GetInt(strXEX, 0)].Split('/');
            arrNum = PlayerPrefs.GetInt(strXEX, 0); // 생성된 위치정보를 넘겨주는 거임
        }// if (PlayerPrefs.GetInt("likelv", 0) >= 4) 
        else if (PlayerPrefs.GetInt("likelv", 0) >= 2)
        {
            strEXcount = PlayerPrefs.GetInt("strEXcount", 0);
            strEX = "strEX" + strEXcount;
            talktArr = txtlist[PlayerPrefs.GetInt(strEX, 0)].Split('/');
            arrNum = PlayerPrefs.GetInt(strEX, 0); // 생성된 위치정보를 넘겨주는 거임
        }// if (PlayerPrefs.GetInt("likelv", 0) >= 2) 
        else
        {
            strNorcount = PlayerPrefs.GetInt("strNorcount", 0);
            strNor = "strNor" + strNorcount;
            talktArr = txtlist[PlayerPrefs.GetInt(strNor, 0)].Split('/');
            arrNum = PlayerPrefs.GetInt(strNor, 0); // 생성된 위치정보를 넘겨주는 거임
        }// else


        // btnStr starts as a single space followed by all segments from index 1 joined with no
        // separator.
        btnStr = " ";
        for (int i = 1; i < talktArr.Length; ++i)
        {
            btnStr = btnStr.Insert(btnStr.Length, talktArr[i]);
        }


        // Question line: segments from index 2 are appended and typed. Once the accumulated text
        // contains 'y', typing stops and, for every remaining segment, btnTxt1 gets the three
        // characters after the first 'y' in btnStr and btnTxt2 gets everything after the first
        // 'n'. The choice buttons then appear; the other buttons and exitTalk are restored only by
        // choiceTextRun.
        if (talktArr[1] == "q")
        {
            for (int i = 2; i < talktArr.Length; ++i)
            {
                talkStr = talkStr.Insert(talkStr.Length, talktArr[i]);
                if (talkStr.Contains("y"))
                {
                    btnTxt1.text = btnStr.Substring(btnStr.IndexOf("y") + 1, 3);
                    btnTxt2.text = btnStr.Substring(btnStr.IndexOf("n") + 1);
                }
                else
                {
                    talkTxt.text = talkStr;
                    yield return new WaitForSeconds(0.04f);
                }
            }
            btn1.SetActive(true);
            btn2.SetActive(true);

        }// if(talktArr[1] == "q")
        else if (talktArr[1] == "0" || talktArr[1] == "1") // 최초 출력되는 텍스트에 해당한다.
        {

            // 미리 지정할 텍스트
            talkStrEX = txtlist[arrNum].Substring(txtlist[arrNum].IndexOf("z") + 1);

            // 지정텍스트 배열값 설정
            talktArr = talkStrEX.Split('/');

            // 지정텍스트 값뿌려주기
            for (int i = 1; i < talktArr.Length; ++i)
            {
                // For marker "0" or "1", only the text after the first 'z' is split and typed from
                // its index 1. Without a 'z', IndexOf gives −1, the substring starts at 0, and the
                // whole line is re-split.
                talkStr = talkStr.Insert(talkStr.Length, talktArr[i]);
                talkTxt.text = talkStr;
                yield return new WaitForSeconds(0.04f);
            }
            setActiveTrue();
            exitTalk = 0;
        }// else if(talktArr[1] == "0")        
        else
        {
            // Any other marker: every segment from index 1 on is typed, with a 0.04 s pause
            // between segments.
            for (int i = 1; i < talktArr.Length; ++i)
            {
                talkStr = talkStr.Insert(talkStr.Length, talktArr[i]);
                talkTxt.text = talkStr;
                yield return new WaitForSeconds(0.04f);
            }
            // Brings the buttons and idle animation back and re-allows the first back press.
            setActiveTrue();
            exitTalk = 0;
        }//else        
    }//IEnumerator


    /// <summary>
    /// Reloads the talk file on every tap according to "changeT": 0 loads talkA, 1 talkB, 2 talkC,
    /// 3 talkD, 4 talkEX. Any other value leaves txtlist as it was.
    /// </summary>
    public void ShowTalkText()
    {
        switch (PlayerPrefs.GetInt("changeT", 0))
        {
            case 0: SetTalkA(); break;
            case 1: SetTalkB(); break;
            case 2: SetTalkC(); break;
            case 3: SetTalkD(); break;
            case 4: SetTalkE(); break;

        }//switch

        // Blocks the first back press until the coroutine finishes.
        exitTalk = 1;
        ///////////////////////////////////////////////////////
        textCursor.gameObject.SetActive(false);
        talkBoxImg.SetActive(true);
        talkTxt.gameObject.SetActive(true);
        // TextRun appends to talkStr, so it is reset here before the coroutine starts.
        talkStr = " ";
        // Tier 4+ path. Below lineNumXEX the line at the current position plays and the stored
        // counter advances. At the limit the counter and taCk go back to 0, so Update reshuffles,
        // and the line at position 0 plays. Example: counter 199 plays position 199 and becomes
        // 200; the next tap resets it.
        if (PlayerPrefs.GetInt("likelv", 0) >= 4)
        {
            if (strXEXcount < lineNumXEX)
            {
                StartCoroutine("TextRun");
                strXEXcount = PlayerPrefs.GetInt("strXEXcount", 0) + 1;
                PlayerPrefs.SetInt("strXEXcount", strXEXcount);
            }
            else
            {
                j = 0;  //텍스트 초기화
                taCk = 0;  // 섞기를 한번만 작동하도록
                strXEXcount = 0;
                PlayerPrefs.SetInt("strXEXcount", 0);  // 전부 나온 후 초기화시켜줘라
                Debug.Log("초기화!!");
                StartCoroutine("TextRun");
            }// else
        }//if(PlayerPrefs.GetInt("likelv", 0) >= 4 )      
        else if (PlayerPrefs.GetInt("likelv", 0) >= 2)
        {
            if (strEXcount < lineNumEX)
            {
                StartCoroutine("TextRun");
                strEXcount = PlayerPrefs.GetInt("strEXcount", 0) + 1;
                PlayerPrefs.SetInt("strEXcount", strEXcount);
            }
            else
            {
                j = 0;  //텍스트 초기화
                taCk = 0;  // 섞기를 한번만 작동하도록
                strEXcount = 0;
                PlayerPrefs.SetInt("strEXcount", 0);
                Debug.Log("초기화!!");
                StartCoroutine("TextRun");
            }// else
        }// else if(PlayerPrefs.GetInt("likelv", 0) >= 2)        
        else
        {
            // Tier 0–1 path, same scheme with lineNum.
            if (strNorcount < lineNum)
            {
                StartCoroutine("TextRun");
                strNorcount = PlayerPrefs.GetInt("strNorcount", 0) + 1;
                PlayerPrefs.SetInt("strNorcount", strNorcount);     // 1씩 증가해서 반복 없이 배열 번호 증가하게 해줌

            }
            else
            {
                j = 0;  //텍스트 초기화
                taCk = 0;  // 섞기를 한번만 작동하도록
                strNorcount = 0;
                PlayerPrefs.SetInt("strNorcount", 0);
                StartCoroutine("TextRun");
            }// else
        }// else

    }// ShowTalkText 함수 종료

    #region // 텍스트 변경 함수 Set Talk A ~ E 반복 실행되기 때문에 텍스트 추가시는 미리 확인할것
    public void SetTalkA()
    {
        // Every SetTalk method reloads and re-splits its resource into txtlist and writes a
        // greeting to talkTxt. TextRun replaces the greeting once it types.
        txtFile = Resources.Load("talkA") as TextAsset;
        txtlist = txtFile.text.Split('\n');
        talkTxt.text = "..안녕";
        statusNum = 1;
    }//SetTalkA  

    public void SetTalkB()
    {
        txtFile = Resources.Load("talkB") as TextAsset;
        txtlist = txtFile.text.Split('\n');
        talkTxt.text = "..안녕 왔구나";
        statusNum = 1;
    }//SetTalkB  

    public void SetTalkC()
    {
        txtFile = Resources.Load("talkC") as TextAsset;
        txtlist = txtFile.text.Split('\n');
        talkTxt.text = "오 안녕 왔구나";
        statusNum = 1;
    }//SetTalkC  

    public void SetTalkD()
    {
        txtFile = Resources.Load("talkD") as TextAsset;
        txtlist = txtFile.text.Split('\n');
        talkTxt.text = "어서와 반가워";
        statusNum = 2;
    }//SetTalkD

    public void SetTalkE()  //EX텍스트
    {
        // Used at changeT 4, which every level-up from likelv 3 upward stores.
        txtFile = Resources.Load("talkEX") as TextAsset;
        txtlist = txtFile.text.Split('\n');
        talkTxt.text = "어서와 기다리고 있었어";
        statusNum = 2;
    }//SetTalkE(EX)
    #endregion

    // 선택지로 추가될 코루틴
    IEnumerator choiceTextRun()
    {
        // Hides the buttons again and reads the answer line directly below the question, at arrNum
        // + 1 for the first choice or arrNum + 2 for the second. Typing starts at segment 2.
        setActiveFalse();
        if (chCk == 1)
        {
            talktArr = txtlist[arrNum + 1].Split('/');
        }
        else if (chCk == 2)
        { talktArr = txtlist[arrNum + 2].Split('/'); }

        for (int i = 2; i < talktArr.Length; ++i)
        {
            // 끊어주는 기능

            if (talktArr[i].Equals("z"))
            {
                // A segment equal to "z" ends the answer. Jumping i past the end stops the loop
                // after this pass, but the current text is still written and one more 0.04 s wait
                // happens.
                i = 999;
            }
            else
            { talkStr = talkStr.Insert(talkStr.Length, talktArr[i]); }
            talkTxt.text = talkStr;
            yield return new WaitForSeconds(0.04f);
        }

        // 끝
        setActiveTrue();
        exitTalk = 0;
    }//IEnumerator 

    public void choiceBtn1()
    {
        // talkStr is reset so the answer does not append to the question text.
        chCk = 1;

        talkStr = " ";
        StartCoroutine("choiceTextRun");
    }
    public void choiceBtn2()
    {
        // Same as choiceBtn1 except that choiceTextRun reads the second line below the question.
        chCk = 2;

        talkStr = " ";
        StartCoroutine("choiceTextRun");
    }
    #endregion
    #region ////////////////////////////////////////////////// 여기서 부터 아이템 부분 관련 //////////////////////////////////////////////////
    // 신문 클릭시 조각을 보여준다
    public void showNewspaper() // 만약 신문이나 기타 다른 설명에 변경이 필요하다면 txt 파일 안의 것들을 변경 하거나 아래 함수에서 값을 변경하면
    {                            // 랜덤으로 텍스트가 나오게끔 된다

        newsTxtStr = " ";
        newsWhTxtStr = " ";
        // Wraps after newsLineNum draws. Indices and shuffle flags are cleared, but this call
        // still reads position 0 of the existing orders, because the new orders are built by the
        // next Update.
        if (newsInt >= newsLineNum)
        {
            newsInt = 0; // 호출시 0번째 값으로 초기화
            newsCk = 0; // newsInt 1회 초기화 하기위한 변수
            newsWhInt = 0; // newsInt 1회 초기화 하기위한 변수
            newsWhCk = 0; // newsInt 1회 초기화 하기위한 변수
                          // 기타 수정할 텍스트가 존재시 위와 같이 초기화시켜주기

            newsTxttArr = newsTxtlist[newsJArr[newsInt]].Split('/');
            newsWhTxttArr = newsWhTxtlist[newsWhJArr[newsWhInt]].Split('/');
            // A newspaper line needs at least three '/' segments (big, middle, small) and a comic
            // line at least two. Fewer segments throw when indexed.
            newsBigTxt.text = newsTxttArr[0];
            newsMidTxt.text = newsTxttArr[1];
            newsSmlTxt.text = newsTxttArr[2];
            newsWhTxt.text = newsWhTxttArr[0]; // 신문 속 신문용
            newsWhAndTxt.text = newsWhTxttArr[1]; // 신문 속 신문용
            newsInt++;
            newsWhInt++;

            /////////////////////////////////////////// 기타 수정사항 ///////////////////////////////////////////
        }
        else
        {
            // Normal draw: the next headline and comic line in shuffled order, then both positions
            // advance.
            newsTxttArr = newsTxtlist[newsJArr[newsInt]].Split('/');
            newsWhTxttArr = newsWhTxtlist[newsWhJArr[newsWhInt]].Split('/');
            newsBigTxt.text = newsTxttArr[0];
            newsMidTxt.text = newsTxttArr[1];
            newsSmlTxt.text = newsTxttArr[2];
            newsWhTxt.text = newsWhTxttArr[0]; // 신문 속 신문용
            newsWhAndTxt.text = newsWhTxttArr[1]; // 신문 속 신문용

            newsInt++;
            newsWhInt++;

            /////////////////////////////////////////// 기타 수정사항 ///////////////////////////////////////////


        }
    }

    // 꿈 일기 부분
    public void showDream()
    {
        sleepInt = PlayerPrefs.GetInt("sleepcount", 0);
        if (sleepInt < sleepLineNum)
        {
            sleepInt = PlayerPrefs.GetInt("sleepcount", 0) + 1;
            PlayerPrefs.SetInt("sleepcount", sleepInt);
        }
        else
        {
            sleepInt = 0;
            PlayerPrefs.SetInt("sleepcount", 0);
        }
        sleepTxt.text = sleepTxtlist[sleepInt];
    }//sleepTxtlist
    public void showGoldFigh()
    {
        // Unlike the other item handlers, this one keeps no counter. The goldfish text is fixed
        // and is retyped from empty on each tap.
        exitTalk = 1;
        goldfishTxt = string.Empty;

        textActiveTrueF();
        itemCK = 9;
        StartCoroutine("showItemRun");
    }// 금붕어
    // txt 읽는 부분
    public void showItemWindow()
    {
        exitTalk = 1;

        // textActiveTrueF opens the box without talkBoxBtn. showItemRun hides that button anyway
        // and brings it back through setActiveTrue.
        textActiveTrueF();
        itemCK = 1;
        iwiTalkStr = " "; // Null값 공백 초기화

        // Wrapping first keeps iwiNum below iwiLineNum, so the coroutine starts on every tap. The
        // coroutine reads no counter here, so increasing after StartCoroutine does not change the
        // line shown.
        if (iwiNum == iwiLineNum)
        {
            iwiNum = 0;
        }

        if (iwiNum < iwiLineNum) // 범위 내에서 실행
        {
            StartCoroutine("showItemRun");
            iwiNum++;
        }
        else
        {
            iwiNum = 0;
        }
    }// Window

    public void showItemBook()
    {
        exitTalk = 1;

        textActiveTrueF();
        itemCK = 2;
        ibTalkStr = " "; // Null값 공백 초기화

        // Same wrap as the window handler: every tap starts the coroutine and ibNum cycles 0 to
        // 10.
        if (ibNum == ibLineNum)
        {
            ibNum = 0;
        }
        if (ibNum < ibLineNum) // 범위 내에서 실행
        {
            StartCoroutine("showItemRun");
            ibNum++;
        }
        else
        {
            ibNum = 0;
        }
    }// Book

    public void showItemLight()
    {
        exitTalk = 1;

        textActiveTrueF();
        itemCK = 3;
        ilTalkStr = " "; // Null값 공백 초기화
        // Resetting at 2 keeps ilNum at 2 or below, far under ilLineNum, so every tap plays the
        // text for the current "light" level.
        if (ilNum == 2)
        {
            ilNum = 0;

        }
        if (ilNum < ilLineNum) // 범위 내에서 실행
        {
            StartCoroutine("showItemRun");
            ilNum++;
        }
        else
        {
            ilNum = 0;
        }
    }// btn 4 Light

    public void showItemClock()
    {
        exitTalk = 1;

        textActiveTrueF();
        itemCK = 7;
        iclTalkStr = " "; // Null값 공백 초기화
        // Same 0, 1, 2 cycle as the light handler; the clock text follows the "clock" level.
        if (iclNum == 2)
        {
            iclNum = 0;

        }
        if (iclNum < iclLineNum) // 범위 내에서 실행
        {
            StartCoroutine("showItemRun");
            iclNum++;
        }
        else
        {
            iclNum = 0;
        }
    }// idem Clock

    public void showItemPicture()
    {
        exitTalk = 1;

        textActiveTrueF();
        itemCK = 8;
        iplTalkStr = " ";
        // Same 0, 1, 2 cycle; the picture text follows the "draw" level.
        if (iplNum == 2)
        {
            iplNum = 0;

        }
        if (iplNum < iplLineNum)
        {
            StartCoroutine("showItemRun");
            iplNum++;
        }//if (iplNum < iplLineNum)
        else
        {
            iplNum = 0;
        }//else
    }// item picture

    public void showItemTurtle()
    {
        exitTalk = 1;

        textActiveTrueF();
        itemCK = 4;
        itTalkStr = " "; // Null값 공백 초기화
        // itNum selects which shuffled turtle line plays. It is read by showItemRun before the
        // increment below, so taps show itJArr[0] to itJArr[3] and then wrap to itJArr[0].
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum) // 범위 내에서 실행
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
        }
    }// Turtle

    public void showItemWall()
    {
        exitTalk = 1;

        textActiveTrueF();
        itemCK = 5;
        iwaTalkStr = " "; // Null값 공백 초기화
        if (iwaNum == iwaLineNum)
        {
            iwaNum = 0;

        }
        if (iwaNum < iwaLineNum) // 범위 내에서 실행
        {
            StartCoroutine("showItemRun");
            iwaNum++;
        }
        else
        {
            iwaNum = 0;
        }
    }// Wall

    public void showItemSeed()
    {
        // With upgrade.seedCK at 0, the seed text plays and the water cost is prepared. At 1, only
        // wetBtn opens. Any other value does nothing.
        if (upgrade.seedCK == 0)
        {
            exitTalk = 1;

            textActiveTrueF();
            itemCK = 6;
            iseTalkStr = " "; // Null값 공백 초기화
            // iseNum cycles 0..8, so every tap starts the coroutine.
            if (iseNum == iseLineNum)
            {
                iseNum = 0;
            }
            if (iseNum < iseLineNum) // 범위 내에서 실행
            {
                StartCoroutine("showItemRun");
                iseNum++;
            }
            else
            {
                iseNum = 0;
            }


            // Cost is "seed" × 1000; for example, seed 3 asks for 3000. seedY charges the same
            // amount.
            txt_seedW.text = "물을 " + PlayerPrefs.GetInt("seed", 0) * 1000 + " 줄까?";
        }// if (upgrade.seedCK == 0)
        else if (upgrade.seedCK == 1)
        {
            wetBtn.SetActive(true);
        }
    }// Seed



    /// <summary>
    /// Each branch hides the buttons, splits one line of that item's text on '/', and types
    /// segments from index 2 at 0.04 s each. When the text ends it either keeps the awake
    /// animations hidden if the character is asleep or calls setActiveTrue. exitTalk is cleared
    /// last.
    /// </summary>
    IEnumerator showItemRun()       // 코루틴
    {
        switch (itemCK)     // 스위치 케이스
        {
            case 1: // 창문 클릭
                setActiveFalse();
                changeItem = PlayerPrefs.GetInt("window", 0);


                iwiTalktArr = iwiTxtlist[changeItem].Split('/');
                for (int i = 2; i < iwiTalktArr.Length; ++i)
                {
                    iwiTalkStr = iwiTalkStr.Insert(iwiTalkStr.Length, iwiTalktArr[i]);
                    talkTxt.text = iwiTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    setActiveTrue();
                exitTalk = 0;

                break; // 첫번째 케이스

            case 2: // 책 클릭
                setActiveFalse();
                changeItem = PlayerPrefs.GetInt("book", 0);
                // Book line chosen by the "book" level, the same level the level-up conditions in
                // Update test.
                ibTalktArr = ibTxtlist[changeItem].Split('/');
                for (int i = 2; i < ibTalktArr.Length; ++i)
                {
                    ibTalkStr = ibTalkStr.Insert(ibTalkStr.Length, ibTalktArr[i]);
                    talkTxt.text = ibTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    setActiveTrue();
                exitTalk = 0;

                break; // 두번째 케이스

            case 3: // 조명 클릭
                setActiveFalse();
                // Light line chosen by the "light" level.
                changeItem = PlayerPrefs.GetInt("light", 0);
                ilTalktArr = ilTxtlist[changeItem].Split('/');
                for (int i = 2; i < ilTalktArr.Length; ++i)
                {
                    ilTalkStr = ilTalkStr.Insert(ilTalkStr.Length, ilTalktArr[i]);
                    talkTxt.text = ilTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    setActiveTrue();
                exitTalk = 0;

                break; // 세번째 케이스

            case 4: // 거북이 클릭
                setActiveFalse();
                // Turtle line chosen through the shuffled itJArr at position itNum rather than by
                // a level.
                itTalktArr = itTxtlist[itJArr[itNum]].Split('/');

                for (int i = 2; i < itTalktArr.Length; ++i)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, itTalktArr[i]);
                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    setActiveTrue();
                exitTalk = 0;

                break; // 네번째 케이스

            case 5: // 벽 클릭
                setActiveFalse();
                changeItem = PlayerPrefs.GetInt("wall", 0);
                iwaTalktArr = iwaTxtlist[changeItem].Split('/');
                for (int i = 2; i < iwaTalktArr.Length; ++i)
                {
                    iwaTalkStr = iwaTalkStr.Insert(iwaTalkStr.Length, iwaTalktArr[i]);
                    talkTxt.text = iwaTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    setActiveTrue();
                exitTalk = 0;

                break; // 다섯번째 케이스
            case 6: // 씨앗 클릭

                setActiveFalse();
                changeItem = PlayerPrefs.GetInt("seedtime", 1) - 1;
                iseTalktArr = iseTxtlist[changeItem].Split('/');

                for (int i = 2; i < iseTalktArr.Length; ++i)
                {
                    iseTalkStr = iseTalkStr.Insert(iseTalkStr.Length, iseTalktArr[i]);
                    talkTxt.text = iseTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                // Stage 9 finishes the plant: "flower" becomes 10 and the flower image appears,
                // and the buttons come back if awake.
                if (PlayerPrefs.GetInt("seedtime", 1) == 9)
                {
                    PlayerPrefs.SetInt("flower", 10);
                    flowerImg.SetActive(true);

                    if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                    {
                        textCursor.gameObject.SetActive(false);
                        charMotion.gameObject.SetActive(false);

                        charNomlMotion.gameObject.SetActive(false);
                        charMotionGood.gameObject.SetActive(false);
                        charMotionGfalse();
                    }
                    else
                        setActiveTrue();

                }//if (PlayerPrefs.GetInt("seedtime", 1) == 9)

                else if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    seedTxt.SetActive(true);
                exitTalk = 0;
                break; // 육번째 케이스

            case 7: // 시계 클릭

                setActiveFalse();
                changeItem = PlayerPrefs.GetInt("clock", 0);
                iclTalktArr = iclTxtlist[changeItem - 1].Split('/');

                for (int i = 2; i < iclTalktArr.Length; ++i)
                {
                    iclTalkStr = iclTalkStr.Insert(iclTalkStr.Length, iclTalktArr[i]);
                    talkTxt.text = iclTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }

                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    setActiveTrue();
                exitTalk = 0;
                break; // 칠번째 케이스

            case 8: // 그림

                setActiveFalse();

                changeItem = PlayerPrefs.GetInt("draw", 0);
                iplTalktArr = iplTxtlist[changeItem - 1].Split('/');

                for (int i = 2; i < iplTalktArr.Length; ++i)
                {
                    iplTalkStr = iplTalkStr.Insert(iplTalkStr.Length, iplTalktArr[i]);
                    talkTxt.text = iplTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }

                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    setActiveTrue();
                exitTalk = 0;
                break; // 여덟번째 케이스

            case 9: // 금붕어
                setActiveFalse();

                // The fixed goldfish text is split into single characters and typed from index 0,
                // since it has no marker segments.
                string s = "달/고/나/ /장/수/가/ /줬/어/./ /자/주/ /사/ /먹/은/ /기/념/품/이/야/./ /물/론/ /진/짜/ /물/고/기/는/ /아/니/야";
                string[] ss = s.Split('/');

                for (int i = 0; i < ss.Length; ++i)
                {
                    goldfishTxt = goldfishTxt.Insert(goldfishTxt.Length, ss[i]);
                    talkTxt.text = goldfishTxt;
                    yield return new WaitForSeconds(0.04f);
                }

                if (PlayerPrefs.GetInt("sleepmotion", 0) == 1)
                {
                    textCursor.gameObject.SetActive(false);
                    charMotion.gameObject.SetActive(false);

                    charNomlMotion.gameObject.SetActive(false);
                    charMotionGood.gameObject.SetActive(false);
                    charMotionGfalse();
                }

                else
                    setActiveTrue();
                exitTalk = 0;
                break;
        }//Switch
    }
    #endregion ////////////////////////////////////////////////// /여기서 부터 아이템 부분 관련 //////////////////////////////////////////////////

    /// <summary>
    /// Hides every interactive button including the choice buttons, then shows the talking
    /// animation. Any new button must be added here and in setActiveTrue.
    /// </summary>
    private void setActiveFalse()   // 대화창 버튼 숨기기... 추가한 버튼이 뜨면 false 추가하기
    {
        btn1.SetActive(false);
        btn2.SetActive(false);
        talkBtn.SetActive(false);
        windowBtn.SetActive(false);
        bookBtn.SetActive(false);
        lightBtn.SetActive(false);
        clockBtn.SetActive(false);
        pictureBtn.SetActive(false);
        goldfishBtn.SetActive(false);
        turtleBtn.SetActive(false);
        wallBtn.SetActive(false);
        seedBtn.SetActive(false);
        talkBoxBtn.SetActive(false);
        charNomlMotion.gameObject.SetActive(false);
        charMotionGfalse();
        charMotion.gameObject.SetActive(true);

    }// setActiveFalse();

    /// <summary>
    /// Always-available buttons are shown unconditionally. Clock, picture, goldfish and seed follow
    /// the same PlayerPrefs gates as Start ("seed" must be at least 1). The affection animation is
    /// then chosen from the same thresholds as Start, and the talking animation goes off.
    /// </summary>
    private void setActiveTrue()
    {
        talkBtn.SetActive(true);
        windowBtn.SetActive(true);
        bookBtn.SetActive(true);
        lightBtn.SetActive(true);
        if (PlayerPrefs.GetInt("dalgona", 0) >= 14)
        {
            goldfishBtn.SetActive(true);
        }
        if (PlayerPrefs.GetInt("clock", 0) >= 1)
        {
            clockBtn.SetActive(true);
        }
        if (PlayerPrefs.GetInt("draw", 0) >= 1)
        {
            pictureBtn.SetActive(true);
        }
        turtleBtn.SetActive(true);
        wallBtn.SetActive(true);
        if (PlayerPrefs.GetInt("seed", 0) >= 1)
        {
            seedBtn.SetActive(true);
        }
        talkBoxBtn.SetActive(true);
        textCursor.gameObject.SetActive(true);
        if (PlayerPrefs.GetInt("likelv", 0) >= 14)
        {
            charNomlMotion.gameObject.SetActive(false);
            charMotionGood.gameObject.SetActive(false);
            charMotionGood2.gameObject.SetActive(false);
            charMotionGood3.gameObject.SetActive(false);
            charMotionGood4.gameObject.SetActive(false);
            charMotionGood5.gameObject.SetActive(false);
            charMotionGood6.gameObject.SetActive(true);       //임시 움직임
        }
        else if (PlayerPrefs.GetInt("likelv", 0) >= 10)
        {
            charNomlMotion.gameObject.SetActive(false);
            charMotionGood.gameObject.SetActive(false);
            charMotionGood2.gameObject.SetActive(false);
            charMotionGood3.gameObject.SetActive(false);
            charMotionGood4.gameObject.SetActive(false);
            charMotionGood5.gameObject.SetActive(true);       //임시 움직임
            charMotionGood6.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("likelv", 0) >= 8)
        {
            charNomlMotion.gameObject.SetActive(false);
            charMotionGood.gameObject.SetActive(false);
            charMotionGood2.gameObject.SetActive(false);
            charMotionGood3.gameObject.SetActive(false);
            charMotionGood4.gameObject.SetActive(true);       //임시 움직임
            charMotionGood5.gameObject.SetActive(false);
            charMotionGood6.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("likelv", 0) >= 6)
        {
            charNomlMotion.gameObject.SetActive(false);
            charMotionGood.gameObject.SetActive(false);
            charMotionGood2.gameObject.SetActive(false);
            charMotionGood3.gameObject.SetActive(true);       //임시 움직임
            charMotionGood4.gameObject.SetActive(false);
            charMotionGood5.gameObject.SetActive(false);
            charMotionGood6.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("likelv", 0) >= 5)
        {
            charNomlMotion.gameObject.SetActive(false);
            charMotionGood.gameObject.SetActive(false);
            charMotionGood2.gameObject.SetActive(true);       //임시 움직임
            charMotionGood3.gameObject.SetActive(false);
            charMotionGood4.gameObject.SetActive(false);
            charMotionGood5.gameObject.SetActive(false);
            charMotionGood6.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("likelv", 0) >= 3)
        {
            charNomlMotion.gameObject.SetActive(false);
            charMotionGood.gameObject.SetActive(true);       //임시 움직임
            charMotionGood2.gameObject.SetActive(false);
            charMotionGood3.gameObject.SetActive(false);
            charMotionGood4.gameObject.SetActive(false);
            charMotionGood5.gameObject.SetActive(false);
            charMotionGood6.gameObject.SetActive(false);
        }
        else
        {
            charNomlMotion.gameObject.SetActive(true);
            charMotionGood.gameObject.SetActive(false);
            charMotionGood2.gameObject.SetActive(false);
            charMotionGood3.gameObject.SetActive(false);
            charMotionGood4.gameObject.SetActive(false);
            charMotionGood5.gameObject.SetActive(false);
            charMotionGood6.gameObject.SetActive(false);
        }
        charMotion.gameObject.SetActive(false);
    }//setActiveTrue() 끝

    public void textActiveFalse()
    {
        // Closes the dialogue completely. It is used at sleep, after buying water and on
        // declining.
        textCursor.gameObject.SetActive(false);
        talkBoxImg.SetActive(false);
        talkTxt.gameObject.SetActive(false);
        talkBoxBtn.SetActive(false);
    }

    private void textActiveTrueF()
    {
        // Opens the box for item text with the cursor off. talkBoxBtn is left as it is.
        textCursor.gameObject.SetActive(false);
        talkBoxImg.SetActive(true);
        talkTxt.gameObject.SetActive(true);
    }

    //팝업버튼 제거
    public void lovePopup()
    {
        // Closes the popup that each level-up opens.
        loveBtn.SetActive(false);
    }

    public void closeTitle()
    {
        titleAniImg.gameObject.SetActive(false);
        titleBtn.SetActive(false);
    }

    public void seedY()
    {
        // "seed" defaults to 1 here, so an unset key costs 1000. At 9 or more nothing happens and
        // the prompt stays open.
        int temp = PlayerPrefs.GetInt("seed", 1);
        if (temp >= 9)
        {
        }
        else
        {
            // Example: seed 2 costs 2000. If upgrade.rain is at least 2000, that amount is
            // deducted and "seed" becomes 3.
            temp *= 1000;
            if (upgrade.rain >= temp)
            {

                upgrade.rain -= temp;
                temp = PlayerPrefs.GetInt("seed", 0);
                PlayerPrefs.SetInt("seed", temp + 1);
                // Rain and a timestamp are saved at purchase, and like gains 4 both in PlayerPrefs
                // and in the static like, so the next talk counts on from it.
                PlayerPrefs.SetInt("rain", upgrade.rain);
                // The timestamp uses the current culture's default DateTime format, so any code
                // that reads it back has to parse with that same format.
                PlayerPrefs.SetString("saveSeed", System.DateTime.Now.ToString());
                seedTxt.SetActive(false);
                like = PlayerPrefs.GetInt("like", 0) + 4;
                PlayerPrefs.SetInt("like", like);
                setActiveTrue();
                textActiveFalse();
                seedTxt.SetActive(false);
                seedBtn.SetActive(true);


            }
            else
            {
                // With too little rain, only the prompt text changes; seed, rain and like stay as
                // they were.
                txt_seedW.text = "물이 부족해..";
            }
        }
    }
    public void seedN()
    {
        // Declining closes the prompt and restores the buttons that the seed case of showItemRun
        // left hidden.
        setActiveTrue();
        textActiveFalse();
        seedTxt.SetActive(false);
    }
    // 습도
    public void closeWetBtn()
    {
        // Closes the popup that showItemSeed opens when upgrade.seedCK is 1.
        wetBtn.SetActive(false);
    }
    public void changeToastTxt()
    {
        // Toggles endck between 1 and 2, updates endTxt, confirms with a short toast and stores
        // the new value. An endck outside 1–2 is stored again unchanged.
        if (endck == 1)
        {
            endTxt.text = "종료메세지A";
            AndroidDialogAndToastBinding.instance.toastShort("기본인사로 변경되었습니다.");
            endck = 2;
            Movebtn.opOp = 0;
        }//if (endck == 1)
        else if (endck == 2)
        {
            endTxt.text = "종료메세지B";
            AndroidDialogAndToastBinding.instance.toastShort("호감도에 따른 인사로 변경되었습니다.");
            endck = 1;
            Movebtn.opOp = 0;
        }//else if (endck == 2)
        PlayerPrefs.SetInt("endck", endck);
    }//changeToastTxt()

    /// <summary>
    /// Hides only the six affection animations. charNomlMotion, charMotion and the sleep animations
    /// are handled by the callers.
    /// </summary>
    private void charMotionGfalse()
    {
        charMotionGood.gameObject.SetActive(false);
        charMotionGood2.gameObject.SetActive(false);
        charMotionGood3.gameObject.SetActive(false);
        charMotionGood4.gameObject.SetActive(false);
        charMotionGood5.gameObject.SetActive(false);
        charMotionGood6.gameObject.SetActive(false);
    }//charMotionGfalse()
}
