/*
 * When the object is tapped, the next frame plays the touch sound unless "soundmute" is set, saves
 * 3 extra hearts and 25 extra rain, and clears wepMaker_park.baqueShow.
 */
using UnityEngine;

public class baqueTouch : MonoBehaviour {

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
			wepMaker_park.baqueShow = 0;
			// If a leaf is also showing, the 3 hearts are taken back and 25 more rain is added, so
			// the net result is 0 hearts and 50 rain.
			if (wepMaker_park.leafShow == 1) {
				upgrade.heart -= 3;
				upgrade.rain += 25;
				wepMaker_park.leafShow = 0;
			}
			PlayerPrefs.SetInt("coin", upgrade.heart);
			PlayerPrefs.SetInt ("rain", upgrade.rain);
			touched = 0;
		}
	}

	void OnMouseDown(){
		touched = 1;
	}

}
