/*
 * When the object is tapped, the next frame plays the touch sound unless "soundmute" is set, adds
 * 3 hearts and 25 rain to the saved totals, and clears wepMaker_city.leafShow.
 */
using UnityEngine;

public class bagTouch : MonoBehaviour {

	private int touched = 0;
	private int coin;

	public AudioSource se_touch;
	public AudioClip sp_touch;

	void Start(){
		se_touch = gameObject.GetComponent<AudioSource> ();
		se_touch.clip = sp_touch;
		se_touch.loop = false;
	}

	void Update(){
		if (touched == 1) {
			if (PlayerPrefs.GetInt ("soundmute", 0) == 0) {
				se_touch.Play ();
			}
			upgrade.heart = PlayerPrefs.GetInt ("coin", 0);
			upgrade.rain = PlayerPrefs.GetInt ("rain", 0);
			upgrade.heart += 3;
			upgrade.rain += 25;
			wepMaker_city.leafShow = 0;
			PlayerPrefs.SetInt("coin", upgrade.heart);
			PlayerPrefs.SetInt ("rain", upgrade.rain);
			touched = 0;
		}
	}

	/// <summary>
	/// Only sets a flag; the reward is applied in the next Update.
	/// </summary>
	void OnMouseDown(){
		touched = 1;
	}

}
