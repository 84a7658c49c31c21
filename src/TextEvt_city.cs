/*
 * Runs a city-scene character: typed-out dialogue read from text resources, yes/no choice lines,
 * and a food shop whose purchases spend coins and raise affection, all kept in PlayerPrefs. Start
 * loads the talk file and twelve food-reaction files as line arrays. Every frame, Update mirrors
 * the affection slider and portrait, and builds the shuffled talk order when the saved counter is
 * zero. ShowTalkText starts TextRun, which pays coins, picks the next line through the saved order
 * and types it; a choice line then waits for choiceBtn1 or choiceBtn2, which type a reply line.
 * The quesEat methods record an item number that okEat prices, and a paid item starts showItemRun
 * through a showItem method, with setActiveFalse and setActiveTrue hiding and restoring the
 * controls around each typing coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class TextEvt_city : MonoBehaviour
{
    public GameObject talkBtn;

    public GameObject btn1;
    public GameObject btn2;

    public GameObject talkBoxImg;

    public GameObject talkBoxBtn;

    public Text talkTxt;
    /// <summary>
    /// Text typed so far. Callers reset it to a single space before each run, and the coroutines
    /// append one '/'-separated field at a time, writing the whole buffer to talkTxt after each
    /// field.
    /// </summary>
    public string talkStr = ""; 


    /// <summary>
    /// Fields of the current talkCity line after splitting on '/'. Field 0 is never typed by the
    /// talk coroutines, and field 1 selects the branch in TextRun.
    /// </summary>
    private string[] talktArr;

    private int statusNum = 0;

    /// <summary>
    /// Index in txtlist1 of the line TextRun just used; choiceTextRun reads the yes reply from the
    /// next line and the no reply from the line after that.
    /// </summary>
    private int arrNum = 0;

    /// <summary>
    /// 1 after the yes button, 2 after the no button; any other value leaves talktArr as it was, so
    /// choiceTextRun would retype the current line.
    /// </summary>
    int chCk = 0;

    /// <summary>
    /// Fields 1 onward of the current line joined after a leading space, searched by TextRun for
    /// the button labels.
    /// </summary>
    private string btnStr = "";

    public Text btnTxt1;

    public Text btnTxt2;

    /// <summary>
    /// Hidden while text is typed and shown again by setActiveTrue, so its presence marks that a
    /// line has finished.
    /// </summary>
    public Animator textCursor;

    /// <summary>
    /// Number of talk lines taken into the shuffled order, so talkCity needs at least this many
    /// lines; the saved counter runs from 0 up to 100 before the order restarts.
    /// </summary>
    int lineNum = 100;

    int exit = 0;
    /// <summary>
    /// Set to 1 when a talk or food sequence starts and back to 0 when its typing finishes.
    /// </summary>
    int exitTalk = 0;

    /// <summary>
    /// charMotion is active while text types and charNomlMotion while idle; setActiveFalse and
    /// setActiveTrue switch between them.
    /// </summary>
    public Animator charMotion;
    public Animator charNomlMotion;


    /// <summary>
    /// Mirror of the "like" preference; Update reloads it every frame, so the preference is the
    /// value that counts.
    /// </summary>
    public static int like = 0;
    public Slider sld_like;
    public GameObject face;
    public Sprite[] spr_face;
    public Text txt_likeLv;

    public Text txt_faceLv;

    /// <summary>
    /// Part of a talk line after its first 'z', typed by TextRun for lines whose field 1 is "0" or
    /// "1".
    /// </summary>
    private string talkStrEX = " ";

    /// <summary>
    /// Reused for each resource load in Start; only the split lines are kept.
    /// </summary>
    private TextAsset txtFile;
    private string[] txtlist1;
    int j = 0;
    /// <summary>
    /// Shuffled line indices 0 to lineNum-1, saved as strNor0 to strNor99 so the order survives
    /// restarts.
    /// </summary>
    int[] jArr;
    /// <summary>
    /// Preference key of the current order slot, e.g. slot 7 gives "strNor7", whose stored value is
    /// a talk line index.
    /// </summary>
    string strNor;
    /// <summary>
    /// Mirror of the "strNorcountcity" preference: how many slots of the current order have been
    /// played.
    /// </summary>
    int strNorcount = 0;
    /// <summary>
    /// 0 until Update has decided whether a new talk order is needed; ShowTalkText sets it back to
    /// 0 when the order is used up.
    /// </summary>
    int taCk = 0;

    public Text eatTalk;
    public GameObject openBunsikBtn;
    public GameObject openCafeBtn;
    public GameObject openStoreBtn;
    public Animator charEatMotion;

    public GameObject quesImg;
    public GameObject bunsikImg;
    public GameObject cafeImg;
    public GameObject closeBtn;

    /// <summary>
    /// Shown together with quesImg by every price prompt and hidden again by noEat.
    /// </summary>
    public GameObject howmuchImg;

    //순대
    private string[] itTxtlist;
    /// <summary>
    /// Lines of the second to fourth snack reaction files; like the first, each is read at row
    /// itJArr[itNum], so each needs at least itLineNum lines.
    /// </summary>
    private string[] itTxtlist2;
    private string[] itTxtlist3;
    private string[] itTxtlist4;
   

    private string[] itTalktArr;
    private string[] itTalktArr2;
    private string[] itTalktArr3;
    private string[] itTalktArr4;

    private string itTalkStr = "";
    /// <summary>
    /// Count of reaction rows rotated through; all twelve food items share this value together with
    /// itJArr and itNum.
    /// </summary>
    private int itLineNum = 10;

    /// <summary>
    /// Shuffled reaction rows 0 to 9, built in memory by Update and never saved, so each scene load
    /// gets a new order.
    /// </summary>
    private int[] itJArr;

    /// <summary>
    /// Position in itJArr for the next reaction. It wraps to 0 after reaching itLineNum and
    /// advances once per purchase whatever the item, so two different foods bought in turn use
    /// consecutive slots.
    /// </summary>
    private int itNum = 0;
    /// <summary>
    /// 0 tells Update to build itJArr; Update sets it to 1 right after the shuffle.
    /// </summary>
    private int itCk = 0;

    public GameObject btn_eatBunsick1;
    public GameObject btn_eatBunsick2;
    public GameObject btn_eatBunsick3;
    public GameObject btn_eatBunsick4;


    //카페
    private string[] icTxtlist;
    /// <summary>
    /// Lines of the second to fourth cafe reaction files, read for itemCK 6 to 8.
    /// </summary>
    private string[] icTxtlist2;
    private string[] icTxtlist3;
    private string[] icTxtlist4;


    private string[] icTalktArr;
    private string[] icTalktArr2;
    private string[] icTalktArr3;
    private string[] icTalktArr4;

    private string icTalkStr = "";
    private int icLineNum = 10;

    private int[] icJArr;

    private int icNum = 0;
    private int icCk = 0;


    public GameObject btn_cafe1;
    public GameObject btn_cafe2;
    public GameObject btn_cafe3;
    public GameObject btn_cafe4;

    //빵집
    private string[] ibTxtlist;
    /// <summary>
    /// Lines of the second to fourth bakery reaction files, read for itemCK 10 to 12.
    /// </summary>
    private string[] ibTxtlist2;
    private string[] ibTxtlist3;
    private string[] ibTxtlist4;


    private string[] ibTalktArr;
    private string[] ibTalktArr2;
    private string[] ibTalktArr3;
    private string[] ibTalktArr4;

    private string ibTalkStr = "";
    private int ibLineNum = 10;

    private int[] ibJArr;

    private int ibNum = 0;
    private int ibCk = 0;

    public GameObject btn_bread1;
    public GameObject btn_bread2;
    public GameObject btn_bread3;
    public GameObject btn_bread4;


    public GameObject eatImg;

    /// <summary>
    /// Shown by okEat when a cafe or bakery item costs more than the saved coins; every cafe and
    /// bakery prompt hides it again.
    /// </summary>
    public GameObject ihavenomoeny;

    /// <summary>
    /// Food pictures used by the showItem methods: 0 to 3 for snacks, 4 to 6 for cafe items, 7 to
    /// 10 for bakery items.
    /// </summary>
    public Sprite[] spr_eats;

    /// <summary>
    /// Panel opened by Update on Escape and closed by closeNoEnd.
    /// </summary>
    public GameObject noendBtn;


    public GameObject flowerImg;

    /// <summary>
    /// Item chosen by the last price prompt: 1 to 4 snacks, 5 to 8 cafe, 9 to 12 bakery. okEat
    /// prices it and showItemRun picks the reaction file by it.
    /// </summary>
    int itemCK;


    public GameObject opencafeImg;
    /// <summary>
    /// Cafe front pictures; index 1 is shown once the cafe is unlocked.
    /// </summary>
    public Sprite[] spr_cafes;
    int changeItem = 0;
    //초기화
    void Start()
    {
        // The cafe unlocks at affection level 8. Below that its button is hidden; from 8 on the
        // button is shown and the storefront picture is swapped.
        if (PlayerPrefs.GetInt("likelv", 0) < 8)
        {
            openCafeBtn.SetActive(false);//시작때는 카페가 안열림
        }
        else
        {
            openCafeBtn.SetActive(true);
            opencafeImg.GetComponent<SpriteRenderer>().sprite = spr_cafes[1];
        }

        txt_likeLv.gameObject.SetActive(true);
        like = PlayerPrefs.GetInt("like", 0);

        // Each resource is split on '\n' only, so a file saved with '\r\n' endings keeps a '\r' at
        // the end of each line's last field.
        txtFile = Resources.Load("talkCity") as TextAsset;
        txtlist1 = txtFile.text.Split('\n');

        // Snack reactions, read for itemCK 1 to 4.
        txtFile = Resources.Load("eatBunsick1") as TextAsset;
        itTxtlist = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatBunsick2") as TextAsset;
        itTxtlist2 = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatBunsick3") as TextAsset;
        itTxtlist3 = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatBunsick4") as TextAsset;
        itTxtlist4 = txtFile.text.Split('\n');

        // Cafe reactions, read for itemCK 5 to 8.
        txtFile = Resources.Load("eatcafe1") as TextAsset;
        icTxtlist = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatcafe2") as TextAsset;
        icTxtlist2 = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatcafe3") as TextAsset;
        icTxtlist3 = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatcafe4") as TextAsset;
        icTxtlist4 = txtFile.text.Split('\n');

        // Bakery reactions, read for itemCK 9 to 12.
        txtFile = Resources.Load("eatcbread1") as TextAsset;
        ibTxtlist = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatcbread2") as TextAsset;
        ibTxtlist2 = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatcbread3") as TextAsset;
        ibTxtlist3 = txtFile.text.Split('\n');
        txtFile = Resources.Load("eatcbread4") as TextAsset;
        ibTxtlist4 = txtFile.text.Split('\n');
    }

    void Update()
    {
       
        // Reloaded every frame, so any change to the "like" preference, whether made here, in
        // okEat or through TextEvt.like, reaches the slider without a call.
        like = PlayerPrefs.GetInt("like", 0);
        sld_like.value = like;
        sld_like.maxValue = PlayerPrefs.GetFloat("maxlike", 50);  //최고 호감도를 저장해서 불러옴

        // Portrait and next-goal caption follow the saved affection level: levels 1 to 5 pick
        // spr_face of the same index, and level 0 leaves both as set in the scene.
        if (PlayerPrefs.GetInt("likelv",0) == 1)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[1];
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.4이상";
            
        }
        if(PlayerPrefs.GetInt("likelv",0) == 2)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[2];
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.6이상";
        }
        if(PlayerPrefs.GetInt("likelv",0)==3)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[3];
            txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.8이상";

        }
        if (PlayerPrefs.GetInt("likelv", 0) == 4)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[4];
            txt_likeLv.text = "...";
        }
        if (PlayerPrefs.GetInt("likelv", 0) == 5)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[5];
            txt_likeLv.text = "고마워";
        }
        // From level 6 on, the portrait stays at spr_face[5] and txt_faceLv counts the levels past
        // 5, e.g. level 8 shows "3".
        if(PlayerPrefs.GetInt("likelv", 0) >= 6)
        {
            face.GetComponent<SpriteRenderer>().sprite = spr_face[5];
            txt_likeLv.text = "고마워";
            txt_faceLv.text= "" + (PlayerPrefs.GetInt("likelv", 0) - 5);
        }

        if(Input.GetKeyDown("escape"))
        {
            noendBtn.SetActive(true);
        }

        // Read from preferences so the talk position survives restarts and reflects the last value
        // ShowTalkText saved.
        strNorcount = PlayerPrefs.GetInt("strNorcountcity", 0);

        if (taCk == 0)  // TextRun,choiceTextRun 셔플0(한게임중 최초1)
        {
            // A new order is built only when the saved counter is 0, on a fresh save or after
            // ShowTalkText wraps. Otherwise the order stored under the strNor keys is kept, so
            // talk resumes where it stopped.
            if (strNorcount == 0)  //노멀대화(틱틱),반복대화만 
            {
                jArr = Enumerable.Range(0, lineNum).ToArray();
                // Swaps each slot with a random slot; Random.Range(int,int) excludes its upper
                // bound, so every index stays in range and jArr stays a permutation of 0 to 99,
                // with no line repeated within one pass.
                for (int i = 0; i < lineNum; i++)
                {
                    int r = Random.Range(0, lineNum);
                    int temp = jArr[r];
                    jArr[r] = jArr[i];
                    jArr[i] = temp;
                }
                // Stores slot i under "strNor"+i; TextRun reads the slot named by the counter to
                // get its line index.
                for (int i = 0; i < lineNum; i++)
                {
                    strNor = "strNor" + i;
                    PlayerPrefs.SetInt(strNor, jArr[i]);
                }
            }
            // Set even when no shuffle happened, so the check runs once per scene load unless
            // ShowTalkText resets it.
            taCk = 1;
        }
        // After this shuffle itJArr holds each of 0 to 9 exactly once.
        if (itCk == 0)  // 셔플 (순대)
        {
            itJArr = Enumerable.Range(0, itLineNum).ToArray();
            for (int i = 0; i < itLineNum; i++)
            {
                int r = Random.Range(0, itLineNum);
                int temp = itJArr[r];
                itJArr[r] = itJArr[i];
                itJArr[i] = temp;
            }
            itCk = 1;
        }
      
    }

    /// <summary>
    /// Types one talk line. StartCoroutine runs this body up to its first yield before returning,
    /// so it reads the counter before ShowTalkText increments it.
    /// </summary>
    IEnumerator TextRun()
    {
            // Every talk raises affection by one and saves it at once.
            like = PlayerPrefs.GetInt("like", 0);
            like++;
            PlayerPrefs.SetInt("like", like);
            sld_like.value = like;

            // Coins are read from the "coin" preference and written back through upgrade.heart.
            // The reward grows with affection level: 0 gives 2, 1 gives 3, 2 gives 4, 3 gives 5,
            // higher levels give 7. A saved "flower" value of exactly 10 adds 1, so level 2 with
            // flower 10 pays 5.
            upgrade.heart = PlayerPrefs.GetInt("coin", 0);
            switch (PlayerPrefs.GetInt("likelv", 0))
            {
                case 0:
                    upgrade.heart += 2;
                    break;
                case 1:
                    upgrade.heart += 3;
                    break;
                case 2:
                    upgrade.heart += 4;
                    break;
                case 3:
                    upgrade.heart += 5;
                    break;
                case 4:
                    upgrade.heart += 7;
                    break;
                default:
                    upgrade.heart += 7;
                    break;
            }
            if (PlayerPrefs.GetInt("flower", 0) == 10)
            {
                upgrade.heart++;
            }
            PlayerPrefs.SetInt("coin", upgrade.heart);

            // Hides the choice, talk and shop buttons while typing, so no second talk or purchase
            // can start mid-line.
            setActiveFalse();

            // The slot number gives the preference key; the stored value is the line index in
            // txtlist1, or 0 if the key is missing.
            strNorcount = PlayerPrefs.GetInt("strNorcountcity", 0);
            strNor = "strNor" + strNorcount;

            //텍스트 구성
            talktArr = txtlist1[PlayerPrefs.GetInt(strNor, 0)].Split('/');

            arrNum = PlayerPrefs.GetInt(strNor, 0);

            // Joins fields 1 onward with no separator after a leading space, e.g. fields [a, q,
            // Hi, y, Yes, n, No] give " qHiyYesnNo".
            btnStr = " ";
            for (int i = 1; i < talktArr.Length; i++)
            {
                btnStr = btnStr.Insert(btnStr.Length, talktArr[i]);
            }

            // Choice line: field 1 is "q", then text fields, a "y" field, the yes label, an "n"
            // field and the no label. Typing stops once the buffer holds a 'y'. For the example
            // the text shows " Hi", btnTxt1 gets the three characters after the first 'y' in
            // btnStr ("Yes") and btnTxt2 everything after the first 'n' ("No"). Substring needs at
            // least three characters after that 'y'.
            if (talktArr[1] == "q")  // t,y,n 텍스트qqq ///선택문장
            {
                for (int i = 2; i < talktArr.Length; i++)
                {
                    talkStr = talkStr.Insert(talkStr.Length, talktArr[i]);  //문장 파싱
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
                // Only the choice buttons come back; the other controls stay hidden and exitTalk
                // stays 1 until choiceTextRun finishes.
                btn1.SetActive(true);
                btn2.SetActive(true);
            }
            else if (talktArr[1] == "0" || talktArr[1] == "1")
            {

                // Lines with field 1 "0" or "1" are typed from just after their first 'z'. With no
                // 'z', IndexOf gives -1 and the whole line is used. Field 0 of the remainder is
                // again skipped.
                talkStrEX = txtlist1[arrNum].Substring(txtlist1[arrNum].IndexOf("z") + 1);

                talktArr = talkStrEX.Split('/');

                for (int i = 1; i < talktArr.Length; i++)
                {
                    talkStr = talkStr.Insert(talkStr.Length, talktArr[i]);  //문장 파싱

                    talkTxt.text = talkStr;

                    //연출효과
                    
                    yield return new WaitForSeconds(0.04f);
                }
                setActiveTrue();
                exitTalk = 0;

            }
            else
            {

                // Plain line: fields 1 onward are typed, one per 0.04 s step.
                for (int i = 1; i < talktArr.Length; i++)
                {
                    talkStr = talkStr.Insert(talkStr.Length, talktArr[i]);  //문장 파싱

                    talkTxt.text = talkStr;


                    //연출효과
                    
                    yield return new WaitForSeconds(0.04f);
                }
                // Controls return only after the last field, and the talk is marked finished.
                setActiveTrue();
                exitTalk = 0;
            }
        
    }
    /// <summary>
    /// Talk button handler: opens the text box with the cursor hidden and starts the next line of
    /// the saved order.
    /// </summary>
    public void ShowTalkText()
    {
        exitTalk = 1;

        textCursor.gameObject.SetActive(false);

        talkBoxImg.SetActive(true);
        talkTxt.gameObject.SetActive(true);
        // Reset here rather than in TextRun, so the coroutine appends to a buffer that starts with
        // one space.
        talkStr = " ";

        // Counter below 100: play slot strNorcount, then save strNorcount+1. A saved 5 plays slot
        // 5 and saves 6.
        if (strNorcount < lineNum)
        {
            StartCoroutine("TextRun");

            strNorcount = PlayerPrefs.GetInt("strNorcountcity", 0) + 1; 
            PlayerPrefs.SetInt("strNorcountcity", strNorcount);
        }
        else
        {
            // Order used up: the saved counter and taCk go to 0 so Update's next frame builds a
            // fresh order, while this call plays slot 0 of the order still stored.
            j = 0;
            taCk = 0;
            strNorcount = 0;
            PlayerPrefs.SetInt("strNorcountcity", 0); ;
            Debug.Log("초기화!!!");
            StartCoroutine("TextRun");

            strNorcount = PlayerPrefs.GetInt("strNorcountcity", 0) + 1;
        }
    }
    /// <summary>
    /// Types the reply picked by choiceBtn1 or choiceBtn2. The yes reply is the line after the
    /// choice line and the no reply the line after that, so every choice line needs both replies
    /// directly below it in talkCity.
    /// </summary>
    IEnumerator choiceTextRun()
    {
        setActiveFalse();
        
        if (chCk == 1)
        {
            talktArr = txtlist1[arrNum + 1].Split('/');
        }
        else if (chCk == 2)
        {
            talktArr = txtlist1[arrNum + 2].Split('/');
        }

        // Starts at field 2, skipping fields 0 and 1. A field equal to "z" ends the reply: i
        // becomes 999, so the loop exits after that step's display and wait, and later fields are
        // never typed.
        for (int i = 2; i < talktArr.Length; i++)
        {
            if (talktArr[i].Equals("z"))
            {
                i = 999;
            }
            else
            {
                talkStr = talkStr.Insert(talkStr.Length, talktArr[i]);  //y,n 선택지 출력
            }
            talkTxt.text = talkStr;

            //연출효과
            yield return new WaitForSeconds(0.04f);
        }
        // For choice lines the controls come back only here, since TextRun leaves them hidden
        // after showing the buttons.
        setActiveTrue();
        exitTalk = 0;
    }
    public void choiceBtn1()  //y
    {
        chCk = 1;  //Y

        // Cleared so the reply replaces the choice text instead of following it.
        talkStr = " ";


        StartCoroutine("choiceTextRun");
    }
    public void choiceBtn2()  //N
    {
        chCk = 2;   //N

        talkStr = " ";


        // Same flow as choiceBtn1; only the reply line offset differs.
        StartCoroutine("choiceTextRun");
    }


    //순대
    public void quesEatBunsik1()
    {
        // Price prompt for the first snack: shows the confirm panel and records itemCK 1 for
        // okEat. The text is display only; okEat checks its own amount of 80.
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        itemCK = 1;

        eatTalk.text = ("순대 가격은 80마음이란다.");
    }
    public void quesEatBunsik2()
    {
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        // itemCK 2; okEat charges 70 and adds 11 affection.
        itemCK = 2;
        eatTalk.text = ("떡볶이 가격은 70마음이란다.");
    }
    public void quesEatBunsik3()
    {
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        // itemCK 3; okEat charges 50 and adds 9 affection.
        itemCK = 3;
        eatTalk.text = ("어묵 가격은 50마음이란다.");
    }
    public void quesEatBunsik4()
    {
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        // itemCK 4; okEat charges 70 and adds 15 affection.
        itemCK = 4;
        eatTalk.text = ("튀김 가격은 70이란다.");
    }

    //카페
    public void quesEatCafe1()
    {
        // Cafe prompts clear the no-money notice left by an earlier failed purchase and record
        // itemCK 5 to 8; they set no price text. itemCK 5 costs 60 for 11 affection.
        ihavenomoeny.SetActive(false);
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        itemCK = 5;
    }
    public void quesEatCafe2()
    {
        ihavenomoeny.SetActive(false);
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        // itemCK 6, charged 60 for 11 affection.
        itemCK = 6;
    }
    public void quesEatCafe3()
    {
        ihavenomoeny.SetActive(false);
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        // itemCK 7, charged 80 for 15 affection.
        itemCK = 7;
    }
    public void quesEatCafe4()
    {
        ihavenomoeny.SetActive(false);
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        // itemCK 8, charged 100 for 17 affection.
        itemCK = 8;
    }

    //빵집
    public void quesEatBread1()
    {
        ihavenomoeny.SetActive(false);
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        // Bakery prompts record itemCK 9 to 12; okEat charges 80, 80, 120 and 150 coins for 15,
        // 15, 20 and 25 affection.
        itemCK = 9;
    }
    public void quesEatBread2()
    {
        ihavenomoeny.SetActive(false);
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        itemCK = 10;
    }
    public void quesEatBread3()
    {
        ihavenomoeny.SetActive(false);
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        itemCK = 11;
    }
    public void quesEatBread4()
    {
        ihavenomoeny.SetActive(false);
        quesImg.SetActive(true);
        howmuchImg.SetActive(true);
        itemCK = 12;
    }

    public void noEat() //구매 거절
    {
        // Cancel: closes the prompt and price picture and clears both kinds of failure message;
        // itemCK keeps its value.
        eatTalk.text = "";
        quesImg.SetActive(false);
        howmuchImg.SetActive(false);
        ihavenomoeny.SetActive(false);
    }

    public void okEat()//텍스트 이벤트로 이동
    {
        // Loads coins into upgrade.heart before the switch. Each case compares the saved coins
        // with the price using >=, so holding exactly the price buys the item and leaves 0; 100
        // coins on itemCK 3 leave 50 and add 9 affection. An itemCK outside 1 to 12, such as the
        // initial 0, matches no case and changes nothing.
        upgrade.heart = PlayerPrefs.GetInt("coin", 0);
        switch (itemCK)
        {
            case 1:
                if (PlayerPrefs.GetInt("coin", 0) >= 80)
                {
                    // Success: starts the reaction, hides the close button, snack panel and
                    // prompt, and clears Movebtn_city.cBunsikOp before paying.
                    showItemBunsik1();
                    closeBtn.SetActive(false);
                    bunsikImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cBunsikOp = 0;

                    upgrade.heart -= 80;
                    PlayerPrefs.SetInt("coin", upgrade.heart);


                    // Affection is added through TextEvt.like but saved to the same "like"
                    // preference this class reloads every frame, so the slider here shows it.
                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 13;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    // Failure keeps the prompt open, shows the message in eatTalk and sets the
                    // "citymoney" preference to 1.
                    eatTalk.text = "음 마음이 부족하구나.";
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            case 2:
                if (PlayerPrefs.GetInt("coin", 0) >= 70)
                {
                    showItemBunsik2();
                    closeBtn.SetActive(false);
                    bunsikImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cBunsikOp = 0;

                    upgrade.heart -= 70;
                    PlayerPrefs.SetInt("coin", upgrade.heart);

                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 11;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    eatTalk.text = "음 마음이 부족하구나.";
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("coin", 0) >= 50)
                {
                    showItemBunsik3();
                    closeBtn.SetActive(false);
                    bunsikImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cBunsikOp = 0;

                    upgrade.heart -= 50;
                    PlayerPrefs.SetInt("coin", upgrade.heart);

                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 9;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    eatTalk.text = "음 마음이 부족하구나.";
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            case 4:
                if (PlayerPrefs.GetInt("coin", 0) >= 70)
                {
                    showItemBunsik4();
                    closeBtn.SetActive(false);
                    bunsikImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cBunsikOp = 0;

                    upgrade.heart -= 70;
                    PlayerPrefs.SetInt("coin", upgrade.heart);


                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 15;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    eatTalk.text = "음 마음이 부족하구나.";
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            // Cafe items report a shortage through the ihavenomoeny object instead of eatTalk.
            case 5:
                if (PlayerPrefs.GetInt("coin", 0) >= 60)
                {
                    showItemCafe1();
                    closeBtn.SetActive(false);
                    cafeImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cCafeOp = 0;

                    upgrade.heart -= 60;
                    PlayerPrefs.SetInt("coin", upgrade.heart);

                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 11;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    ihavenomoeny.SetActive(true);
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            case 6:
                if (PlayerPrefs.GetInt("coin", 0) >= 60)
                {
                    showItemCafe2();
                    closeBtn.SetActive(false);
                    cafeImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cCafeOp = 0;

                    upgrade.heart -= 60;
                    PlayerPrefs.SetInt("coin", upgrade.heart);

                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 11;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    ihavenomoeny.SetActive(true);
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            case 7:
                if (PlayerPrefs.GetInt("coin", 0) >= 80)
                {
                    showItemCafe3();
                    closeBtn.SetActive(false);
                    cafeImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cCafeOp = 0;

                    upgrade.heart -= 80;
                    PlayerPrefs.SetInt("coin", upgrade.heart);

                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 15;
                    PlayerPrefs.SetInt("like", TextEvt.like);


                }
                else
                {
                    ihavenomoeny.SetActive(true);
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            case 8:
                if (PlayerPrefs.GetInt("coin", 0) >= 100)
                {
                    showItemCafe4();
                    closeBtn.SetActive(false);
                    cafeImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cCafeOp = 0;
                    upgrade.heart -= 100;
                    PlayerPrefs.SetInt("coin", upgrade.heart);


                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 17;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    ihavenomoeny.SetActive(true);
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            // Bakery items close cafeImg and clear Movebtn_city.cCafeOp, the same objects the cafe
            // cases use.
            case 9:
                if (PlayerPrefs.GetInt("coin", 0) >= 80)
                {
                    showItemBread1();
                    closeBtn.SetActive(false);
                    cafeImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cCafeOp = 0;

                    upgrade.heart -= 80;
                    PlayerPrefs.SetInt("coin", upgrade.heart);


                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 15;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    ihavenomoeny.SetActive(true);
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            case 10:
                if (PlayerPrefs.GetInt("coin", 0) >= 80)
                {
                    showItemBread2();
                    closeBtn.SetActive(false);
                    cafeImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cCafeOp = 0;

                    upgrade.heart -= 80;
                    PlayerPrefs.SetInt("coin", upgrade.heart);


                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 15;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    ihavenomoeny.SetActive(true);
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            case 11:
                if (PlayerPrefs.GetInt("coin", 0) >= 120)
                {
                    showItemBread3();
                    closeBtn.SetActive(false);
                    cafeImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cCafeOp = 0;

                    upgrade.heart -= 120;
                    PlayerPrefs.SetInt("coin", upgrade.heart);


                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 20;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    ihavenomoeny.SetActive(true);
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;

            // The dearest item: 150 coins for 25 affection.
            case 12:
                if (PlayerPrefs.GetInt("coin", 0) >= 150)
                {
                    showItemBread4();
                    closeBtn.SetActive(false);
                    cafeImg.SetActive(false);
                    quesImg.SetActive(false);
                    Movebtn_city.cCafeOp = 0;

                    upgrade.heart -= 150;
                    PlayerPrefs.SetInt("coin", upgrade.heart);


                    TextEvt.like = PlayerPrefs.GetInt("like", 0);
                    TextEvt.like = TextEvt.like + 25;
                    PlayerPrefs.SetInt("like", TextEvt.like);
                }
                else
                {
                    ihavenomoeny.SetActive(true);
                    PlayerPrefs.SetInt("citymoney", 1);
                }
                break;
        }
    }

    /// <summary>
    /// Starts the reaction for the first snack. itNum wraps to 0 once it reaches itLineNum; the
    /// coroutine reads itJArr[itNum] before its first yield, and only then does itNum advance. With
    /// itNum 9, row itJArr[9] plays and 10 is left, so the next purchase wraps and plays itJArr[0].
    /// </summary>
    void showItemBunsik1()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[0];
        exitTalk = 1;
        // Shows the text box with the cursor hidden; setActiveTrue shows the cursor again when
        // typing ends.
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    /// <summary>
    /// Same as showItemBunsik1 with spr_eats[1]. All twelve showItem methods share itNum, so the
    /// reaction row depends on how many purchases came before, not on which item was bought.
    /// </summary>
    void showItemBunsik2()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[1];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    void showItemBunsik3()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[2];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    void showItemBunsik4()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[3];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    void showItemCafe1()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[4];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    /// <summary>
    /// Uses the same picture index as showItemCafe1.
    /// </summary>
    void showItemCafe2()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[4];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    void showItemCafe3()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[5];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    void showItemCafe4()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[6];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    void showItemBread1()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[7];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    void showItemBread2()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[8];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    void showItemBread3()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[9];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }

    /// <summary>
    /// Last bakery item, spr_eats[10], so spr_eats needs at least 11 entries.
    /// </summary>
    void showItemBread4()
    {
        eatImg.GetComponent<SpriteRenderer>().sprite = spr_eats[10];
        exitTalk = 1;
        textActiveTrueF();
        itTalkStr = " ";
        if (itNum == itLineNum)
        {
            itNum = 0;
        }
        if (itNum < itLineNum)
        {
            StartCoroutine("showItemRun");
            itNum++;
        }
        else
        {
            itNum = 0;
            itCk = 0;
            StartCoroutine("showItemRun");
        }
    }
    /// <summary>
    /// Types one food reaction. The eating animator replaces both other character animators. itemCK
    /// picks the reaction file and itJArr[itNum] picks its row. Every '/'-separated field is typed,
    /// including field 0, and the text is held 1 s before the controls return.
    /// </summary>
    IEnumerator showItemRun()
    {
        setActiveFalse();
        charNomlMotion.gameObject.SetActive(false);
        charMotion.gameObject.SetActive(false);
        // setActiveFalse has just enabled charMotion, so it is hidden again here, leaving only the
        // eating animation.
        charEatMotion.gameObject.SetActive(true);
        switch (itemCK)
        {
            case 1:
                // Row itJArr[itNum] must exist, so this file needs itLineNum (10) lines.
                itTalktArr = itTxtlist[itJArr[itNum]].Split('/');
                for (int i = 0; i < itTalktArr.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, itTalktArr[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 2:
                itTalktArr2 = itTxtlist2[itJArr[itNum]].Split('/');
                for (int i = 0; i < itTalktArr2.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, itTalktArr2[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 3:
                itTalktArr3 = itTxtlist3[itJArr[itNum]].Split('/');
                for (int i = 0; i < itTalktArr3.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, itTalktArr3[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 4:
                itTalktArr4 = itTxtlist4[itJArr[itNum]].Split('/');
                for (int i = 0; i < itTalktArr4.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, itTalktArr4[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            // 카페시작

            case 5:
                // Cafe reactions use the same itJArr and itNum as the snack reactions.
                icTalktArr = icTxtlist[itJArr[itNum]].Split('/');
                for (int i = 0; i < icTalktArr.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, icTalktArr[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 6:
                icTalktArr2 = icTxtlist2[itJArr[itNum]].Split('/');
                for (int i = 0; i < icTalktArr2.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, icTalktArr2[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 7:
                icTalktArr3 = icTxtlist3[itJArr[itNum]].Split('/');
                for (int i = 0; i < icTalktArr3.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, icTalktArr3[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 8:
                icTalktArr4 = icTxtlist4[itJArr[itNum]].Split('/');
                for (int i = 0; i < icTalktArr4.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, icTalktArr4[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            //카페 끝//

            case 9:
                // Bakery reactions, again indexed by the shared itJArr and itNum.
                ibTalktArr = ibTxtlist[itJArr[itNum]].Split('/');
                for (int i = 0; i < ibTalktArr.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, ibTalktArr[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 10:
                ibTalktArr2 = ibTxtlist2[itJArr[itNum]].Split('/');
                for (int i = 0; i < ibTalktArr2.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, ibTalktArr2[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 11:
                ibTalktArr3 = ibTxtlist3[itJArr[itNum]].Split('/');
                for (int i = 0; i < ibTalktArr3.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, ibTalktArr3[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

            case 12:
                ibTalktArr4 = ibTxtlist4[itJArr[itNum]].Split('/');
                for (int i = 0; i < ibTalktArr4.Length; i++)
                {
                    itTalkStr = itTalkStr.Insert(itTalkStr.Length, ibTalktArr4[i]);  //문장 파싱

                    talkTxt.text = itTalkStr;
                    yield return new WaitForSeconds(0.04f);
                }
                yield return new WaitForSeconds(1.0f);
                setActiveTrue();
                exitTalk = 0;
                break;

        }
        // Runs once the text has been held; setActiveTrue has already brought back the idle
        // animator.
        charEatMotion.gameObject.SetActive(false);
    }


    /// <summary>
    /// Locks input while text types: both choice buttons, the talk button, the three shop buttons
    /// and the text-box button are hidden, and the talking animator replaces the idle one.
    /// </summary>
    void setActiveFalse()
    {
        btn1.SetActive(false);
        btn2.SetActive(false);
        talkBtn.SetActive(false);
        openBunsikBtn.SetActive(false);
        openCafeBtn.SetActive(false);
        openStoreBtn.SetActive(false);
        talkBoxBtn.SetActive(false);
        charNomlMotion.gameObject.SetActive(false);
        charMotion.gameObject.SetActive(true);
    }

    /// <summary>
    /// Undoes setActiveFalse except for the choice buttons, which stay hidden. The cafe button
    /// again depends on affection level 8, as in Start, and the cursor appears to mark the end of
    /// the text.
    /// </summary>
    void setActiveTrue()
    {
        talkBtn.SetActive(true);
        openBunsikBtn.SetActive(true);
        if (PlayerPrefs.GetInt("likelv", 0) < 8)
        {
            openCafeBtn.SetActive(false);//시작때는 카페가 안열림
        }
        else
        {
            openCafeBtn.SetActive(true);
            opencafeImg.GetComponent<SpriteRenderer>().sprite = spr_cafes[1];
        }
        openStoreBtn.SetActive(true);
        talkBoxBtn.SetActive(true);
        textCursor.gameObject.SetActive(true);
        charNomlMotion.gameObject.SetActive(true);
        charMotion.gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides the whole text box, including the button that sits on it; setActiveTrue shows that
    /// button again.
    /// </summary>
    public void textActiveFalse()
    {
        textCursor.gameObject.SetActive(false);
        talkBoxImg.SetActive(false);
        talkTxt.gameObject.SetActive(false);
        talkBoxBtn.SetActive(false);
    }
    /// <summary>
    /// Opens the text box for a reaction, keeping the cursor hidden until typing ends.
    /// </summary>
    void textActiveTrueF()
    {
        textCursor.gameObject.SetActive(false);
        talkBoxImg.SetActive(true);
        talkTxt.gameObject.SetActive(true);
    }
    /// <summary>
    /// Closes the panel that Update opens on Escape.
    /// </summary>
    public void closeNoEnd()
    {
        noendBtn.SetActive(false);
    }
}
