/*
 * Runs one character's dialogue screen: it types out lines from three text assets, grows affection
 * and the heart balance, and switches buttons and character animators while text is shown. Start
 * loads the files. Update refreshes the affection display each frame and builds shuffled line
 * orders. Button handlers start coroutines that append '/'-separated fields to the talk box every
 * 0.04 seconds. Progress is shared through PlayerPrefs keys: "coin" (mirrored in upgrade.heart),
 * "like", "likelv", "strNorcountpark" and one "strNor" key per shuffled slot.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Linq;

//공용변수로 슬라이더 사용하려고 쓴 using UnityEngine.UI;

public class TextEvt_park : MonoBehaviour {

	/// <summary>
	/// Holds the text typed so far. Each caller resets it to a single space, and the coroutines
	/// then append one field at a time.
	/// </summary>
	public string talkStr = string.Empty;
	private string btnStr = string.Empty;

	public GameObject talkBtn;

	public GameObject btn1;
	public GameObject btn2;

	// 텍스트 출력 관련
	public GameObject talkBoxImg;
	public GameObject talkBoxBtn;
	public Text talkTxt;
	/// <summary>
	/// Fields of the current talk line, split on '/'. Field 1 is a marker, and the shown text
	/// starts at field 1 or field 2.
	/// </summary>
	private string[] talktArr;
	private int statusNum;
	/// <summary>
	/// Index in txtlist of the line TextRun last showed. choiceTextRun reads the one or two lines
	/// after it.
	/// </summary>
	private int arrNum;
	/// <summary>
	/// Set to 1 or 2 by the answer button that was pressed.
	/// </summary>
	private int chCk;
	public Text btnTxt1;
	public Text btnTxt2;
	public Animator textCursor;

	// 좋아요 버튼, 엔딩화면, 기본인사/엔딩인사 토글 관련.
	public GameObject loveBtn;
	public Text endTxt;
	/// <summary>
	/// Toggles between 1 and 2 and is saved under "endck".
	/// </summary>
	private int endck = 1;
	public GameObject optionImg;
	public Animator titleAniImg;
	public GameObject titleBtn;

	private int exit = 0;
	private int exitTalk = 0;

	private int cnt = 0;

	// 호감도가 늘어남에 따라 캐릭터가 바뀜
	public Animator charMotion;
	public Animator charNomlMotion;
	public static int like;
	public Slider sld_like;
	public GameObject face;
	public Sprite[] spr_face;
	public Text txt_likeLv;
	public Text txt_faceLv;
	/// <summary>
	/// Number of talk lines that are shuffled and cycled through, so txtlist needs at least this
	/// many entries.
	/// </summary>
	private int lineNum = 100;

	private TextAsset txtFile;
	private string[] txtlist;

	//셔플하는 곳
	private int j;
	/// <summary>
	/// Shuffled order of talk-line indices, saved as "strNor0" to "strNor99".
	/// </summary>
	private int[] jArr;

	//값을 초기화 관련
	private string strNor;
	private int strNorcount;
	/// <summary>
	/// While 0, the next Update checks whether a new talk order is needed. ShowTalkText clears it
	/// when the cycle wraps.
	/// </summary>
	private int taCk = 0;

	//아이템관련
	private string[] itTxtlist;
	private string[] itTalktArr;
	private string itTalkStr = string.Empty;
	private int[] itJArr;
	private int itNum;
	private int itLineNum = 15;
	private int itCk = 0;
	public GameObject trashcanBtn;

	//종자 관련
	private string[] iseTxtlist;
	private string[] iseTalktArr;
	private string iseTalkStr = string.Empty;
	private int[] iseJArr;
	private int iseNum;
	private int iseLineNum = 20;
	private int iseCk = 0;
	public GameObject catBtn;
	public GameObject seedTxt;
	public GameObject catHeartImg;
	public Text txt_seedW;
	/// <summary>
	/// Kept only in memory, so the cat can be fed once per scene load.
	/// </summary>
	private int catOne = 0;

	//상점 관련
	public GameObject storeBtn;

	//no엔딩 관련
	public GameObject noendBtn;

	//게시판 관련
	public GameObject wetBtn;
	private int itemCK = 0;
	private int changeItem = 0;

	//꽃보기
	public GameObject flowerImg;
	private int exCk = 0;

	//엔딩화면보기
	public GameObject endImg;

	//달고나 관련
	public GameObject goldTalkImg;
	public GameObject goldTalkBtn;
	public GameObject goldHeartImg;
	public Animator charEatMotion;
	public Text txt_goldeatW;
	/// <summary>
	/// Kept only in memory, so dalgona can be bought once per scene load.
	/// </summary>
	private int goldEatOne;

	/// <summary>
	/// Reads saved hearts, affection and farewell style, then loads the three dialogue files; each
	/// line of a file becomes one entry, with fields split on '/'.
	/// </summary>
	void Start () {
		upgrade.heart = PlayerPrefs.GetInt ("coin", 0);
		txt_likeLv.gameObject.SetActive (true);
		like = PlayerPrefs.GetInt ("like", 0);
		endck = PlayerPrefs.GetInt ("endck", 1);
		txtFile = Resources.Load("talkOut") as TextAsset;
		txtlist = txtFile.text.Split (new char[]{'\n'});

		txtFile = Resources.Load("itemTrash") as TextAsset;
		itTxtlist = txtFile.text.Split (new char[]{'\n'});

		txtFile = Resources.Load("itemCat") as TextAsset;
		iseTxtlist = txtFile.text.Split (new char[]{'\n'});

		// The cat heart stays hidden until seedY succeeds.
		catHeartImg.SetActive (false);
	}

	void Update () {
		sld_like.value = like;
		// The slider range comes from "maxlike", defaulting to 50.
		sld_like.maxValue = PlayerPrefs.GetFloat ("maxlike", 50f);

		//창문 호감도가 쌓임에 따라 밝아진다.
		if (PlayerPrefs.GetInt ("likelv", 0) == 1) {
			face.GetComponent<SpriteRenderer> ().sprite = spr_face [1];
			txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.4이상";
		}
		if (PlayerPrefs.GetInt ("likelv", 0) == 2) {
			face.GetComponent<SpriteRenderer> ().sprite = spr_face [2];
			txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.6이상";
		}
		if (PlayerPrefs.GetInt ("likelv", 0) == 3) {
			face.GetComponent<SpriteRenderer> ().sprite = spr_face [3];
			txt_likeLv.text = "[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.8이상";
		}
		if(PlayerPrefs.GetInt("likelv",0) == 4){
			face.GetComponent<SpriteRenderer>().sprite = spr_face[4]; 
			txt_likeLv.text = "...";
		}
		if(PlayerPrefs.GetInt("likelv",0) == 5){
			face.GetComponent<SpriteRenderer>().sprite = spr_face[5]; 
			txt_likeLv.text = "고마워"; 
		}
		// Levels above 5 reuse sprite 5 and show only the excess level. For example, likelv 8
		// shows "3".
		if(PlayerPrefs.GetInt("likelv",0) >= 6){
			face.GetComponent<SpriteRenderer>().sprite = spr_face[5]; 
			txt_likeLv.text = "고마워"; 
			txt_faceLv.text = string.Empty + (PlayerPrefs.GetInt("likelv",0)-5);
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			noendBtn.SetActive (true);
		}

		//텍스트파일 불러오기. 인덱스 체크
		strNorcount = PlayerPrefs.GetInt ("strNorcountpark", 0);

		//= 텍스트파일 셔플처리
		if(taCk==0){
			// A new order is built only while the saved counter is 0, so a saved order survives
			// restarts until the cycle wraps. Each slot is swapped with a random slot.
			if (strNorcount==0) {
				jArr = Enumerable.Range (0, lineNum).ToArray();
				for (int i = 0; i < lineNum; i++) {
					int rnd = Random.Range (0, lineNum);
					int temp = jArr [rnd];
					jArr [rnd] = jArr [i];
					jArr [i] = temp;
				}
				for (int i = 0; i < lineNum; i++) {
					strNor = "strNor" + i;
					PlayerPrefs.SetInt (strNor, jArr [i]);
				}
			}
			taCk = 1;
		}

		//종자 텍스트파일 셔플처리
		if (iseCk == 0) {
			// The cat and trash orders are not saved, so they are rebuilt on every scene load.
			iseJArr = Enumerable.Range (0, iseLineNum).ToArray();
			for (int i = 0; i < iseLineNum; i++) {
				int rnd = Random.Range (0, iseLineNum);
				int temp = iseJArr [rnd];
				iseJArr [rnd] = iseJArr [i];
				iseJArr [i] = temp;
			}
			iseCk = 1;
		}

		//아이템 텍스트파일 셔플처리
		if (itCk == 0) {
			itJArr = Enumerable.Range (0, itLineNum).ToArray();
			for (int i = 0; i < itLineNum; i++) {
				int rnd = Random.Range (0, itLineNum);
				int temp = itJArr [rnd];
				itJArr [rnd] = itJArr [i];
				itJArr [i] = temp;
			}
			itCk = 1;
		}
	}


	// 코루틴 텍스트
	IEnumerator TextRun(){
		// Each talk adds 1 affection and some hearts by likelv: 0 gives 2, 1 gives 3, 2 gives 4, 3
		// gives 5, and 4 or more gives 7. For example, likelv 2 with "flower" at 10 adds 5 hearts.
		like = PlayerPrefs.GetInt ("like", 0);
		like++;
		PlayerPrefs.SetInt ("like", like);
		sld_like.value = like;

		upgrade.heart = PlayerPrefs.GetInt ("coin", 0);
		switch (PlayerPrefs.GetInt ("likelv", 0)) {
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
		//게시판의 별빛 꽃을 받아왔는가 그렇다면 마음을 1 추가해준다.
		if (PlayerPrefs.GetInt ("flower", 0) == 10) {
			upgrade.heart++;
		}
		PlayerPrefs.SetInt ("coin", upgrade.heart);

		setActiveFalse ();

		strNorcount = PlayerPrefs.GetInt("strNorcountpark",0);
		strNor = "strNor"+strNorcount;
		// The line is found in two steps: saved counter, then "strNor" key, then line index. For
		// example, counter 3 reads "strNor3", which might hold 57, so txtlist[57] is shown.
		talktArr = txtlist[PlayerPrefs.GetInt(strNor,0)].Split(new char[]{'/'});

		arrNum = PlayerPrefs.GetInt (strNor, 0);

		//버튼텍스트
		btnStr = " ";
		for (int i = 1; i < talktArr.Length; i++) {
			btnStr = btnStr.Insert (btnStr.Length, talktArr [i]);
		}

		// On "q" lines, fields from 2 onward are typed until the text contains 'y'. After that,
		// the remaining fields set the labels: three characters after the first 'y', and
		// everything after the first 'n'.
		if (talktArr[1] == "q") {
			for (int i = 2; i < talktArr.Length; i++) {
				talkStr = talkStr.Insert (talkStr.Length, talktArr [i]);
				if (talkStr.Contains ("y")) {
					btnTxt1.text = btnStr.Substring (btnStr.IndexOf ("y") + 1, 3);
					btnTxt2.text = btnStr.Substring (btnStr.IndexOf ("n") + 1);
				} else {
					talkTxt.text = talkStr;
					yield return new WaitForSeconds (0.04f);
				}
			}
			// The answer buttons are shown only here, and setActiveTrue is not called, so the
			// other buttons stay hidden until an answer is picked.
			btn1.SetActive (true);
			btn2.SetActive (true);
		} else {
			// Marker "0" or "1" re-splits the raw line from just after its first 'z' and shows the
			// fields from 1 onward.
			if (talktArr[1] == "0" ||talktArr[1] == "1") {
				talkStrEX = txtlist [arrNum].Substring( txtlist [arrNum].IndexOf ("z") + 1);
				talktArr = talkStrEX.Split(new char [] {'/'});
				for (int i = 1; i < talktArr.Length; i++) {
					talkStr = talkStr.Insert (talkStr.Length, talktArr [i]);
					talkTxt.text = talkStr;
					yield return new WaitForSeconds (0.04f);
				}
				setActiveTrue ();
				exitTalk = 0;
			} else {
				for (int i = 1; i < talktArr.Length; i++) {
					talkStr = talkStr.Insert (talkStr.Length, talktArr [i]);
					talkTxt.text = talkStr;
					yield return new WaitForSeconds (0.04f);
				}
				setActiveTrue ();
				exitTalk = 0;
			}

		}

	}


	// 캐릭터 클릭시, 출력메세지 or 선택선 출력 / PlayerPrefs.GetInt("strNorcountpark")을 통해 텍스트 출력.
	// 전체 텍스트 출력 이후, strNorcount를 초기화.
	public void ShowTalkText () {
		seedTxt.SetActive(false);
		exitTalk = 1;
		textCursor.gameObject.SetActive (false);
		talkBoxImg.SetActive (true);
		talkTxt.gameObject.SetActive (true);

		talkStr = " ";
		// StartCoroutine runs TextRun up to its first yield right away, so TextRun reads the
		// counter before it is incremented and saved.
		if (strNorcount < lineNum) {
			StartCoroutine ("TextRun");
			strNorcount = PlayerPrefs.GetInt ("strNorcountpark", 0) + 1;
			PlayerPrefs.SetInt ("strNorcountpark", strNorcount);
		} else {
			// Reached once all 100 lines have been shown. The saved counter goes back to 0 and
			// taCk is cleared. This talk reads "strNor0" from the old order, and because the saved
			// counter stays 0, the next Update reshuffles.
			j = 0;
			taCk = 0;
			strNorcount = 0;
			PlayerPrefs.SetInt ("strNorcountpark", 0);
			Debug.Log ("초기화!!!");
			StartCoroutine ("TextRun");
			strNorcount = PlayerPrefs.GetInt ("strNorcountpark", 0) + 1;
		}

	}

	// 선택 선 클릭시, 출력메세지
	IEnumerator choiceTextRun(){
		setActiveFalse ();
		// The answer lines come directly after the question line: chCk 1 reads the next line and
		// chCk 2 the one after that.
		if (chCk == 1) {
			talktArr = txtlist [arrNum + 1].Split(new char[]{'/'});
		} else if (chCk == 2) {
			talktArr = txtlist [arrNum + 2].Split(new char[]{'/'});
		}
		for (int i = 2; i < talktArr.Length; i++) {
			// A field equal to "z" ends the answer. Setting i to 999 stops the loop after this
			// pass's wait.
			if (talktArr [i].Equals ("z")) {
				i = 999;
			} else {
				talkStr = talkStr.Insert (talkStr.Length, talktArr [i]);
			}
			talkTxt.text = talkStr;
			yield return new WaitForSeconds (0.04f);

		}
		setActiveTrue ();
		exitTalk = 0;
	}

	// 선택 선 클릭시, 출력메세지 이벤트 추가.
	private string talkStrEX = " ";
	public void choiceBtn1(){
		chCk = 1;
		talkStr = " ";
		StartCoroutine ("choiceTextRun");
	}

	public void choiceBtn2(){
		chCk = 2;
		talkStr = " ";
		StartCoroutine ("choiceTextRun");
	}

	// 아이템 클릭시, 출력메세지
	public void showItemTrash(){
		seedTxt.SetActive(false);
		exitTalk = 1;
		textActiveTrueF ();
		itemCK = 4;
		itTalkStr = " ";
		// The trash index wraps after 15 lines, so lines repeat in the same shuffled order.
		if (itNum == itLineNum) {
			itNum = 0;
		}
		if (itNum < itLineNum) {
			// showItemRun reads itNum before the increment below runs.
			StartCoroutine ("showItemRun");
			itNum++;
		} else {
			itNum = 0;
			itCk = 0;
		}
	}


	//종자주기기능
	// 아이템 클릭시, 출력메세지
	public void showItemSeed(){
		talkBoxBtn.SetActive (false);
		exitTalk = 1;
		// 6 selects the cat branch in showItemRun.
		itemCK = 6;
		iseTalkStr = " ";
		if (iseNum == iseLineNum) {
			iseNum = 0;
		}
		if (iseNum < iseLineNum) {
			StartCoroutine ("showItemRun");
			iseNum++;
		} else {
			iseNum = 0;
		}
		txt_seedW.text = "먹이를 줄까?\n(마음 50을 줍니다.)";
		textActiveTrueF ();
	}


	IEnumerator showItemRun(){
		// itemCK chooses the list: 4 is trash and 6 is the cat.
		switch(itemCK){
		case 4:
			setActiveFalse();
			itTalktArr = itTxtlist [itJArr[itNum]].Split(new char[]{'/'});
			for (int i = 2; i < itTalktArr.Length; i++) {
				itTalkStr = itTalkStr.Insert (itTalkStr.Length, itTalktArr [i]);
				talkTxt.text = itTalkStr;
				yield return new WaitForSeconds (0.04f);
			}
			setActiveTrue ();
			exitTalk = 0;
			break;
		case 6:
			setActiveFalse();
			iseTalktArr = iseTxtlist [iseJArr[iseNum]].Split(new char[]{'/'});
			for (int i = 2; i < iseTalktArr.Length; i++) {
				iseTalkStr = iseTalkStr.Insert (iseTalkStr.Length, iseTalktArr [i]);
				talkTxt.text = iseTalkStr;
				yield return new WaitForSeconds (0.04f);
			}
			// Once the cat has been fed 14 times, a toast is shown the first time only, and
			// "catlove" records it.
			if(PlayerPrefs.GetInt("catlike",0)>=14){
				if(PlayerPrefs.GetInt("catlove",0)==0){
					AndroidDialogAndToastBinding.instance.toastLong ("고양이와 친해졌다.어딘가 발도장을 찍었다.");
					PlayerPrefs.SetInt ("catlove", 1);

				}
			setActiveTrue ();
			textCursor.gameObject.SetActive (false);
			seedTxt.SetActive (true);
			}else {
				// Below the threshold the buttons stay hidden. seedY or seedN brings them back.
				seedTxt.SetActive(true);
			}

			exitTalk = 0;
			break;
		}
	}

	/// <summary>
	/// Hides the interaction buttons while text types and shows the talking animator. setActiveTrue
	/// undoes this, but leaves btn1 and btn2 hidden.
	/// </summary>
	void setActiveFalse(){
		btn1.SetActive (false);
		btn2.SetActive (false);
		talkBtn.SetActive (false);
		catBtn.SetActive (false);
		storeBtn.SetActive (false);
		trashcanBtn.SetActive (false);
		goldTalkBtn.SetActive (false);
		talkBoxBtn.SetActive (false);
		charNomlMotion.gameObject.SetActive (false);
		charMotion.gameObject.SetActive (true);
	}

	void setActiveTrue(){
		talkBtn.SetActive (true);
		catBtn.SetActive (true);
		trashcanBtn.SetActive (true);
		goldTalkBtn.SetActive (true);
		storeBtn.SetActive (true);
		talkBoxBtn.SetActive (true);
		textCursor.gameObject.SetActive (true);
		charNomlMotion.gameObject.SetActive (true);
		charMotion.gameObject.SetActive (false);
	}

	public void textActiveFalse(){
		textCursor.gameObject.SetActive (false);
		talkBoxImg.SetActive (false);
		talkTxt.gameObject.SetActive (false);
		talkBoxBtn.SetActive (false);
	}

	void textActiveTrueF(){
		textCursor.gameObject.SetActive (false);
		talkBoxImg.SetActive (true);
		talkTxt.gameObject.SetActive (true);
	}

	public void lovePopup(){
		loveBtn.SetActive (false);
	}

	public void closeTitle(){
		titleAniImg.gameObject.SetActive (false);
		titleBtn.SetActive (false);
	}

	/// <summary>
	/// Works once per instance. It checks the saved coin balance against 50, deducts 50 from
	/// upgrade.heart, saves the result and increments "catlike".
	/// </summary>
	public void seedY(){
		if (catOne == 1) {
			txt_seedW.text = "배불러 보인다.";
		} else{
			if (PlayerPrefs.GetInt ("coin", 0) >= 50) {
				catHeartImg.SetActive (true);
				upgrade.heart -= 50;
				PlayerPrefs.SetInt ("coin", upgrade.heart);
				seedTxt.SetActive (false);
				PlayerPrefs.SetInt ("catlike", PlayerPrefs.GetInt ("catlike", 0) + 1);
				setActiveTrue ();
				textActiveFalse ();
				seedTxt.SetActive (false);
				catBtn.SetActive (true);
				catOne = 1;
			} else {
				txt_seedW.text = "마음이 부족해..";
			}
		}
	}

	public void seedN(){
		setActiveTrue ();
		textActiveFalse ();
		seedTxt.SetActive (false);
	}

	public void closeWetBtn(){
		wetBtn.SetActive (false);
	}


	//버튼을 누를때마다 토스트메세지가 출력되고 endTxt값이 변화된다. value = 1 or 2
	public void changeToastTxt(){

		// Start reads the saved endck back, so the chosen farewell style persists.
		if(endck==1){
			endTxt.text = "종료메세지A";
			AndroidDialogAndToastBinding.instance.toastShort ("기본인사로 변경되었습니다."); 
			endck = 2;
			Movebtn.opOp = 0;
		}else if(endck==2){
			endTxt.text = "종료메세지B";
			AndroidDialogAndToastBinding.instance.toastShort ("호감도에 따른 인사로 변경되었습니다."); 
			endck = 1;
			Movebtn.opOp = 0;
		}

		PlayerPrefs.SetInt ("endck", endck);
	}

	public void closeNoEnd(){
		noendBtn.SetActive (false);
	}

	/// <summary>
	/// Costs 50 hearts, adds 1 to "dalgona" and 10 to affection, then shows the eating animator for
	/// 2 seconds through showgoldEatRun.
	/// </summary>
	public void eatgoldTalkImg(){
		if (goldEatOne == 1) {
			goldHeartImg.SetActive (false);
			txt_goldeatW.text = "이제 없단다.";
			return;
		}
		if (PlayerPrefs.GetInt ("coin", 0) >= 50) {
			upgrade.heart -= 50;
			PlayerPrefs.SetInt ("coin", upgrade.heart);
			PlayerPrefs.SetInt ("dalgona", PlayerPrefs.GetInt ("dalgona", 0) + 1);
			like = PlayerPrefs.GetInt ("like", 0);
			like += 10;
			PlayerPrefs.SetInt ("like", like);
			charNomlMotion.gameObject.SetActive(false);
			charEatMotion.gameObject.SetActive(true);
			goldTalkImg.SetActive (false);
			StartCoroutine ("showgoldEatRun");
			goldEatOne = 1;
		} else {
			goldHeartImg.SetActive(false);
			txt_goldeatW.text = "음 마음이 부족하구나.";
		}
	}

	IEnumerator showgoldEatRun(){
		yield return new WaitForSeconds(2f);
		charEatMotion.gameObject.SetActive(false);
		charNomlMotion.gameObject.SetActive(true);
	}

	public void showgoldTalkImg(){
		goldTalkImg.SetActive (true);
	}

	/// <summary>
	/// Closing resets the price prompt only if dalgona has not yet been bought.
	/// </summary>
	public void closegoldTalkImg(){
		goldTalkImg.SetActive (false);
		if (goldEatOne == 1) {
			return;
		}
		goldHeartImg.SetActive(true);
		txt_goldeatW.text = "...달고나 하나에\n      50이란다";
	}
}
