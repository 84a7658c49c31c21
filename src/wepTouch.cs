/*
 * Rewards a tap on this object, adding 3 coin and 25 rain to the saved totals. Unless soundmute is
 * set, it also plays a sound, and it sets wepMaker_park.wepShow to 0 so the park spawner hides the
 * trash.
 */
using UnityEngine;

public class wepTouch : MonoBehaviour {
	int touched;
	int coin;
	public AudioSource se_touch;
	public AudioClip sp_touch;

	// Use this for initialization
	void Start () {
		//SE
		se_touch = gameObject.GetComponent<AudioSource>();
		se_touch.clip = sp_touch;
		se_touch.loop = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(touched == 1){
			upgrade.heart = PlayerPrefs.GetInt("coin",0);
			upgrade.rain = PlayerPrefs.GetInt("rain",0);
			upgrade.heart = upgrade.heart+3;
			upgrade.rain = upgrade.rain + 25;
			PlayerPrefs.SetInt("coin",upgrade.heart);
			PlayerPrefs.SetInt("rain",upgrade.rain);
			if(PlayerPrefs.GetInt("soundmute",0)==0){
				se_touch.Play();
			}
			wepMaker_park.wepShow = 0;
			touched = 0;
		}
	}


	/// <summary>
	/// Only flags the tap; the reward is applied in the next Update.
	/// </summary>
	void OnMouseDown(){
		touched = 1;
	}
}
