/*
 * Runs a shop screen that spends two saved currencies, hearts (saved as "coin") and rain, on three
 * levelled upgrades and eight one-off items, and refills a capped talk counter over time.
 * PlayerPrefs holds the shared state. Update rereads talk, coin and rain every frame and writes
 * back the talk count and the refill timestamp. The purchase handlers check the static heart and
 * rain fields from the last frame, subtract the cost, save the new totals and relabel the matching
 * Text fields. Start sizes the screen and fills the shop labels from the saved levels.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class upgrade_city : MonoBehaviour
{
	int fst;
	/// <summary>
	/// Mirrors the saved "coin" value and is rewritten from PlayerPrefs every frame, so a handler
	/// that spends it must save the new total or the next Update brings back the old one.
	/// </summary>
	public static int happy;
	public static int heart;
	public static int rain;
	public UnityEngine.UI.Text rainNum;
	public static AudioSource bgm_rain;
	
	/// <summary>
	/// Each upgrade uses four labels: 0 is the level, 1 the description, 2 the rain cost and 3 the
	/// heart cost of the next step. txt_today repeats this layout per item, with item k at 4k to
	/// 4k+3.
	/// </summary>
	public Text[] txt_light;
	public Text[] txt_sleep;
	public Text[] txt_desk;
	public Text[] txt_today;
	public Sprite[] spr_today;
	/// <summary>
	/// Each cost table holds one pair per level: index 2n is the heart cost and 2n+1 the rain cost
	/// of leaving level n. Levels reach 3, so each table needs at least eight entries and each
	/// matching str_ array at least four.
	/// </summary>
	public int[] cost_light;
	public int[] cost_sleep;
	public int[] cost_desk;
	public int[] cost_today;
	public string[] str_light;
	public string[] str_sleep;
	public string[] str_desk;
	public string[] str_today;
	
	int item_num;
	
	DateTime lastPlayTime;
	DateTime now;
	DateTime nowRain;
	int ac;
	int acb;
	int ag;
	/// <summary>
	/// Mirrors the saved "talk" count, which Update caps at 5.
	/// </summary>
	public static int talk;
	public Text talkTime;
	public Text talkNum;
	
	public Text heartNum;
	public Button btn_text;
	
	int road;
	
	string lastTime;
	
	int adDays;
	
	public GameObject flowerImg;
	public GameObject catfootImg;
	
	int today_Num;
	public GameObject btn_shopNo;
	public GameObject btn_shopMaxNo;
	
	// Use this for initialization
	public static string cattocup;

	void Start()
	{
		PlayerPrefs.SetInt("outback", 1);
		PlayerPrefs.SetInt("outsidestart", 1);
		// Keeps the width and derives the height from the current height-to-width ratio. The
		// division is integer and runs first: 1920x1080 (0.5625) gives 1920/16*9 = 1080, while
		// 1334x750 (0.562) gives 1334/16 = 83, times 9 = 747.
		if ((float)Screen.height / Screen.width < 0.57f)
		{
			Screen.SetResolution(Screen.width, Screen.width / 16 * 9, true);//2560:1440
		}
		else if ((float)Screen.height / Screen.width >= 0.57f && (float)Screen.height / Screen.width < 0.62f)
		{
			Screen.SetResolution(Screen.width, Screen.width / 5 * 3, true);
		}
		else if ((float)Screen.height / Screen.width >= 0.62f && (float)Screen.height / Screen.width < 0.65f)
		{
			Screen.SetResolution(Screen.width, Screen.width / 16 * 10, true);//1920:1200
		}
		else if ((float)Screen.height / Screen.width >= 0.65f && (float)Screen.height / Screen.width < 0.7f)
		{
			Screen.SetResolution(Screen.width, Screen.width / 3 * 2, true);//1334:750 //1280:720
		}
		else if ((float)Screen.height / Screen.width >= 0.7f)
		{
			Screen.SetResolution(Screen.width, Screen.width / 4 * 3, true);
		}
		else
		{
			Screen.SetResolution(Screen.width, Screen.width / 3 * 2, true);//1334:750 //1280:720
		}

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		bgm_rain = this.gameObject.GetComponent<AudioSource>();

		if (PlayerPrefs.GetInt("seedtime", 0) >= 9)
		{
			flowerImg.SetActive(true);
		}
		if (PlayerPrefs.GetInt("catlove", 0) == 1)
		{
			catfootImg.SetActive(true);
		}

		// A fresh save starts with 5 talks and no hearts.
		talk = PlayerPrefs.GetInt("talk", 5);
		heart = PlayerPrefs.GetInt("coin", 0);
		
		// The saved light level is offset by 2 and sleep by 1, the same offsets upLight and
		// upSleep use, and a saved light of 1 also shows as level 0. Example: saved light 4 gives
		// level 2, description str_light[2], rain cost cost_light[5] and heart cost cost_light[4].
		item_num = PlayerPrefs.GetInt("light", 0);
		if (item_num >= 2)
		{
			item_num = item_num - 2;
		}
		else if (item_num == 1)
		{
			item_num = item_num - 1;
		}
		txt_light[0].text = "Lv." + item_num.ToString();
		// At level 3 the costs still come from the last pair in the table, though the handler
		// accepts no further step.
		if (item_num == 3)
		{
			txt_light[0].text = "Lv.MAX";
		}
		txt_light[1].text = str_light[item_num];
		txt_light[2].text = cost_light[item_num * 2 + 1].ToString();
		txt_light[3].text = cost_light[item_num * 2].ToString();
		
		item_num = PlayerPrefs.GetInt("sleep", 0);
		if (item_num >= 1)
		{
			item_num = item_num - 1;
		}
		txt_sleep[0].text = "Lv." + item_num.ToString();
		if (item_num == 3)
		{
			txt_sleep[0].text = "Lv.MAX";
		}
		
		txt_sleep[1].text = str_sleep[item_num];
		txt_sleep[2].text = cost_sleep[item_num * 2 + 1].ToString();
		txt_sleep[3].text = cost_sleep[item_num * 2].ToString();
		
		item_num = PlayerPrefs.GetInt("desk", 0);
		txt_desk[0].text = "Lv." + item_num.ToString();
		if (item_num == 3)
		{
			txt_desk[0].text = "Lv.MAX";
		}
		
		txt_desk[1].text = str_desk[item_num];
		
		txt_desk[2].text = cost_desk[item_num * 2 + 1].ToString();
		txt_desk[3].text = cost_desk[item_num * 2].ToString();

		// Items whose flag coll0 to coll7 is 1 get the same four sold labels that upToday to
		// upToday7 write.
		if (PlayerPrefs.GetInt("coll0") == 1)
		{
			txt_today[0].text = "Lv.X";
			txt_today[1].text = "품절";
			txt_today[2].text = "X";
			txt_today[3].text = "X";
		}
		
		if (PlayerPrefs.GetInt("coll1") == 1)
		{
			txt_today[4].text = "Lv.X";
			txt_today[5].text = "품절";
			txt_today[6].text = "X";
			txt_today[7].text = "X";
		}
		
		if (PlayerPrefs.GetInt("coll2") == 1)
		{
			txt_today[8].text = "Lv.X";
			txt_today[9].text = "품절";
			txt_today[10].text = "X";
			txt_today[11].text = "X";
		}
		
		if (PlayerPrefs.GetInt("coll3") == 1)
		{
			txt_today[12].text = "Lv.X";
			txt_today[13].text = "품절";
			txt_today[14].text = "X";
			txt_today[15].text = "X";
		}
		
		if (PlayerPrefs.GetInt("coll4") == 1)
		{
			txt_today[16].text = "Lv.X";
			txt_today[17].text = "품절";
			txt_today[18].text = "X";
			txt_today[19].text = "X";
		}
		
		if (PlayerPrefs.GetInt("coll5") == 1)
		{
			txt_today[20].text = "Lv.X";
			txt_today[21].text = "품절";
			txt_today[22].text = "X";
			txt_today[23].text = "X";
		}
		
		if (PlayerPrefs.GetInt("coll6") == 1)
		{
			txt_today[24].text = "Lv.X";
			txt_today[25].text = "품절";
			txt_today[26].text = "X";
			txt_today[27].text = "X";
		}
		
		if (PlayerPrefs.GetInt("coll7") == 1)
		{
			txt_today[28].text = "Lv.X";
			txt_today[29].text = "품절";
			txt_today[30].text = "X";
			txt_today[31].text = "X";
		}

		// Copies item 0's heart-cost label, which is the price or "X" once that item is sold, into
		// the static field and saves it under a string key.
		cattocup = txt_today[3].text;
		PlayerPrefs.SetString("testestes3453453453451iuhdfg", cattocup);
	}
	
	// Update is called once per frame
	void Update()
	{
		// Rereading each frame shows values saved elsewhere without any refresh call.
		talk = PlayerPrefs.GetInt("talk", 5);
		heart = PlayerPrefs.GetInt("coin", 0);
		rain = PlayerPrefs.GetInt("rain", 0);
		
		
		heartNum.text = heart.ToString();
		rainNum.text = rain.ToString();
		
		talkNum.text = talk.ToString();
		now = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		// A missing or unparsable timestamp falls back to the Unix epoch, so the elapsed time is
		// huge and the loop below refills at once, and the clamp on the next frame brings the
		// count back to 5.
		lastTime = PlayerPrefs.GetString("SaveLastTime", now.ToString());
		
		DateTime loadTime = DateTime.TryParse(lastTime, out loadTime) ? loadTime : now;
		TimeSpan elapsed = DateTime.Now - loadTime;
		
		// Refill timer: one talk every 5 minutes. ac becomes minutes left and acb seconds left in
		// the current minute. With 2 min 10 s elapsed, ac = 2 and acb = 49, shown as 02:49.
		ac = (int)elapsed.TotalMinutes;
		acb = (int)elapsed.TotalSeconds;
		acb = acb - (acb / 60 * 60);
		acb = 59 - acb;
		ac = 4 - ac;
		// Above the cap of 5 the value is clamped and saved, and the countdown starts again.
		if (talk > 5)
		{
			talkTime.text = "00:00";
			talk = 5;
			talkNum.text = talk.ToString();
			PlayerPrefs.SetInt("talk", talk);
			PlayerPrefs.SetString("SaveLastTime", DateTime.Now.ToString());
		}
		else
		{
			if (ac < 0)
			{
				// Each pass credits one talk per 5 minutes. With 9 minutes elapsed ac starts at
				// -5, one pass gives ac = 0 and talk + 1.
				while (ac < 0)
				{
					ac += 5;
					acb += 59;
					talk++;
				}
				// Resetting the timestamp to now restarts the countdown from zero, so minutes past
				// the last whole 5-minute step are not carried over.
				PlayerPrefs.SetString("SaveLastTime", DateTime.Now.ToString());
			}
			else
			{
				
			}
			talkTime.text = string.Format("{0:00}:", ac) + string.Format("{0:00}", acb);
			talkNum.text = talk.ToString();
			PlayerPrefs.SetInt("talk", talk);
			// At the cap the timestamp keeps ageing, so every 5 minutes the loop adds one and the
			// clamp above resets it.
			if (talk == 5)
			{
				talkTime.text = "00:00";
			}
		}
		// Only the in-memory count is forced to 0. The saved value stays as it is and is read
		// again on the next frame.
		if (talk <= 0)
		{
			talk = 0;
			btn_text.interactable = false;
		}
		else
		{
			btn_text.interactable = true;
		}
	}
	
	/// <summary>
	/// Hides the popup that a purchase handler opens when hearts or rain fall short.
	/// </summary>
	public void closeShopNoBtn()
	{
		btn_shopNo.SetActive(false);
	}
	/// <summary>
	/// Hides the popup that upSleep and upLight open when the saved level is below their upgradable
	/// range.
	/// </summary>
	public void closeShopMaxNoBtn()
	{
		btn_shopMaxNo.SetActive(false);
	}
	
	/// <summary>
	/// Spends one talk and saves at once. A count above 5 drops to 4, the same result as spending
	/// from the cap. The button is disabled at 0, and Update enables it again once a refill lifts
	/// the count above 0.
	/// </summary>
	public void talkBtn()
	{
		talk--;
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
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Only saved sleep values 1 to 3 can be raised, and the index is the saved value minus 1.
	/// Example: saved 1 gives index 0, costing cost_sleep[0] hearts and cost_sleep[1] rain. The
	/// labels then show level 1 with next costs cost_sleep[3] rain and cost_sleep[2] hearts, and 2
	/// is saved. Saved 0 opens btn_shopMaxNo, and saved 4 or more only saves.
	/// </summary>
	public void upSleep()
	{
		item_num = PlayerPrefs.GetInt("sleep", 0);
		if (item_num >= 1 && PlayerPrefs.GetInt("sleep") < 4)
		{
			item_num = item_num - 1;
			if (heart >= cost_sleep[item_num * 2] && rain >= cost_sleep[item_num * 2 + 1])
			{
				heart = heart - cost_sleep[item_num * 2];
				rain = rain - cost_sleep[item_num * 2 + 1];
				item_num++;
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				txt_sleep[0].text = "Lv." + item_num.ToString();
				txt_sleep[1].text = str_sleep[item_num];
				txt_sleep[2].text = cost_sleep[item_num * 2 + 1].ToString();
				txt_sleep[3].text = cost_sleep[item_num * 2].ToString();
				if (item_num == 3)
				{
					txt_sleep[0].text = "Lv.MAX";
				}
				// The second increment restores the +1 offset before saving, so the shown level 3
				// is stored as 4 and fails the < 4 check next time.
				item_num++;
				PlayerPrefs.SetInt("sleep", item_num);
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
		}
		else if (PlayerPrefs.GetInt("sleep") < 1)
		{
			btn_shopMaxNo.SetActive(true);
		}
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Only saved light values 2 to 4 can be raised, and the index is the saved value minus 2.
	/// Example: saved 2 pays cost_light[0] hearts and cost_light[1] rain and saves 3. Saved 0 or 1
	/// opens btn_shopMaxNo, and saved 5 or more only saves.
	/// </summary>
	public void upLight()
	{
		item_num = PlayerPrefs.GetInt("light", 0);
		if (PlayerPrefs.GetInt("light") < 5 && item_num >= 2)
		{
			item_num = item_num - 2;
			if (heart >= cost_light[item_num * 2] && rain >= cost_light[item_num * 2 + 1])
			{
				heart = heart - cost_light[item_num * 2];
				rain = rain - cost_light[item_num * 2 + 1];
				item_num++;
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_light[0].text = "Lv." + item_num.ToString();
				txt_light[1].text = str_light[item_num];
				txt_light[2].text = cost_light[item_num * 2 + 1].ToString();
				txt_light[3].text = cost_light[item_num * 2].ToString();
				if (item_num == 3)
				{
					txt_light[0].text = "Lv.MAX";
				}
				// Restores the offset of 2, so the shown level 3 is stored as 5.
				item_num = item_num + 2;
				PlayerPrefs.SetInt("light", item_num);
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
		}
		else if (PlayerPrefs.GetInt("light") < 2)
		{
			btn_shopMaxNo.SetActive(true);
		}
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Desk levels are stored without an offset, from 0 to 3, and at 3 the handler only saves. This
	/// handler saves the level before it relabels. Example: level 0 pays cost_desk[0] hearts and
	/// cost_desk[1] rain and becomes 1.
	/// </summary>
	public void upDesk()
	{
		item_num = PlayerPrefs.GetInt("desk", 0);
		if (item_num < 3)
		{
			if (heart >= cost_desk[item_num * 2] && rain >= cost_desk[item_num * 2 + 1])
			{
				heart = heart - cost_desk[item_num * 2];
				rain = rain - cost_desk[item_num * 2 + 1];
				item_num++;
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				PlayerPrefs.SetInt("desk", item_num);
				rainNum.text = rain.ToString();
				txt_desk[0].text = "Lv." + item_num.ToString();
				txt_desk[1].text = str_desk[item_num];
				txt_desk[2].text = cost_desk[item_num * 2 + 1].ToString();
				txt_desk[3].text = cost_desk[item_num * 2].ToString();
				if (item_num >= 3)
				{
					txt_desk[0].text = "Lv.MAX";
				}
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
		}
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Buys item 0 once for 240 hearts and 19000 rain while its flag coll0 is 0. If the flag is set
	/// the call does nothing, not even a save.
	/// </summary>
	public void upToday()
	{
		if (PlayerPrefs.GetInt("coll0") == 0)
		{
			if (heart >= 240 && rain >= 19000)
			{
				heart = heart - 240;
				rain = rain - 19000;
				PlayerPrefs.SetInt("coll0", 1);
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_today[0].text = "Lv.X";
				txt_today[1].text = "품절";
				txt_today[2].text = "X";
				txt_today[3].text = "X";
				
				{
					// A result of -1 means the key was never set, so "ondesk" records the index of
					// the first item ever bought and later purchases leave it unchanged.
					int ondesk = PlayerPrefs.GetInt("ondesk", -1);
					if (ondesk == -1)
					{
						PlayerPrefs.SetInt("ondesk", 0);
					}
				}
				
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Works like upToday for item 1 at 250 hearts and 20000 rain, with labels 4 to 7, and records
	/// 1 in "ondesk" if it is unset.
	/// </summary>
	public void upToday1()
	{
		if (PlayerPrefs.GetInt("coll1") == 0)
		{
			if (heart >= 250 && rain >= 20000)
			{
				heart = heart - 250;
				rain = rain - 20000;
				PlayerPrefs.SetInt("coll1", 1);
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_today[4].text = "Lv.X";
				txt_today[5].text = "품절";
				txt_today[6].text = "X";
				txt_today[7].text = "X";
				
				{
					int ondesk = PlayerPrefs.GetInt("ondesk", -1);
					if (ondesk == -1)
					{
						PlayerPrefs.SetInt("ondesk", 1);
					}
				}
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Item 2 costs 240 hearts and 17000 rain, uses labels 8 to 11 and records 2 in "ondesk" if it
	/// is unset.
	/// </summary>
	public void upToday2()
	{
		if (PlayerPrefs.GetInt("coll2") == 0)
		{
			if (heart >= 240 && rain >= 17000)
			{
				heart = heart - 240;
				rain = rain - 17000;
				PlayerPrefs.SetInt("coll2", 1);
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_today[8].text = "Lv.X";
				txt_today[9].text = "품절";
				txt_today[10].text = "X";
				txt_today[11].text = "X";
				
				{
					int ondesk = PlayerPrefs.GetInt("ondesk", -1);
					if (ondesk == -1)
					{
						PlayerPrefs.SetInt("ondesk", 2);
					}
				}
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Item 3 costs 220 hearts and 15000 rain, uses labels 12 to 15 and records 3 in "ondesk" if it
	/// is unset.
	/// </summary>
	public void upToday3()
	{
		if (PlayerPrefs.GetInt("coll3") == 0)
		{
			if (heart >= 220 && rain >= 15000)
			{
				heart = heart - 220;
				rain = rain - 15000;
				PlayerPrefs.SetInt("coll3", 1);
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_today[12].text = "Lv.X";
				txt_today[13].text = "품절";
				txt_today[14].text = "X";
				txt_today[15].text = "X";
				
				{
					int ondesk = PlayerPrefs.GetInt("ondesk", -1);
					if (ondesk == -1)
					{
						PlayerPrefs.SetInt("ondesk", 3);
					}
				}
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Item 4 costs 230 hearts and 17000 rain, uses labels 16 to 19 and records 4 in "ondesk" if it
	/// is unset.
	/// </summary>
	public void upToday4()
	{
		if (PlayerPrefs.GetInt("coll4") == 0)
		{
			if (heart >= 230 && rain >= 17000)
			{
				heart = heart - 230;
				rain = rain - 17000;
				PlayerPrefs.SetInt("coll4", 1);
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_today[16].text = "Lv.X";
				txt_today[17].text = "품절";
				txt_today[18].text = "X";
				txt_today[19].text = "X";
				
				{
					int ondesk = PlayerPrefs.GetInt("ondesk", -1);
					if (ondesk == -1)
					{
						PlayerPrefs.SetInt("ondesk", 4);
					}
				}
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Item 5 costs 250 hearts and 20000 rain, uses labels 20 to 23 and records 5 in "ondesk" if it
	/// is unset.
	/// </summary>
	public void upToday5()
	{
		if (PlayerPrefs.GetInt("coll5") == 0)
		{
			if (heart >= 250 && rain >= 20000)
			{
				heart = heart - 250;
				rain = rain - 20000;
				PlayerPrefs.SetInt("coll5", 1);
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_today[20].text = "Lv.X";
				txt_today[21].text = "품절";
				txt_today[22].text = "X";
				txt_today[23].text = "X";
				
				{
					int ondesk = PlayerPrefs.GetInt("ondesk", -1);
					if (ondesk == -1)
					{
						PlayerPrefs.SetInt("ondesk", 5);
					}
				}
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Item 6 costs 230 hearts and 16000 rain, uses labels 24 to 27 and records 6 in "ondesk" if it
	/// is unset.
	/// </summary>
	public void upToday6()
	{
		if (PlayerPrefs.GetInt("coll6") == 0)
		{
			if (heart >= 230 && rain >= 16000)
			{
				heart = heart - 230;
				rain = rain - 16000;
				PlayerPrefs.SetInt("coll6", 1);
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_today[24].text = "Lv.X";
				txt_today[25].text = "품절";
				txt_today[26].text = "X";
				txt_today[27].text = "X";
				
				{
					int ondesk = PlayerPrefs.GetInt("ondesk", -1);
					if (ondesk == -1)
					{
						PlayerPrefs.SetInt("ondesk", 6);
					}
				}
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Item 7 costs 230 hearts and 16000 rain, uses labels 28 to 31 and records 7 in "ondesk" if it
	/// is unset.
	/// </summary>
	public void upToday7()
	{
		if (PlayerPrefs.GetInt("coll7") == 0)
		{
			if (heart >= 230 && rain >= 16000)
			{
				heart = heart - 230;
				rain = rain - 16000;
				PlayerPrefs.SetInt("coll7", 1);
				PlayerPrefs.SetInt("coin", heart);
				PlayerPrefs.SetInt("rain", rain);
				rainNum.text = rain.ToString();
				txt_today[28].text = "Lv.X";
				txt_today[29].text = "품절";
				txt_today[30].text = "X";
				txt_today[31].text = "X";
				
				{
					int ondesk = PlayerPrefs.GetInt("ondesk", -1);
					if (ondesk == -1)
					{
						PlayerPrefs.SetInt("ondesk", 7);
					}
				}
			}
			else
			{
				btn_shopNo.SetActive(true);
			}
			
			PlayerPrefs.Save();
		}
	}
}
