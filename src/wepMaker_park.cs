/*
 * Spawns trash (wep) and a leaf at random spots by chance each frame, and sends baques drifting
 * across the screen. When wepShow drops to 0, the trash is moved off-screen and counted toward the
 * saved trash level.
 */
using UnityEngine;

public class wepMaker_park : MonoBehaviour {

	public static int wepShow = 2;
	public GameObject wep;
	public float moveX;
	public float moveY;
	public int wepRnd = 0;
	public static int leafShow = 2;
	public GameObject leaf;
	public float moveLX;
	public float moveLY;
	public int leafRnd = 0;
	private int a;
	public static int num_baque = 0;
	public static int baqueShow = 0;
	public int coinRnd;
	public GameObject baques;
	public float b_moveX;
	public float b_moveY;

	// Use this for initialization
	void Start () {
		// Keeps the starting height so each reset undoes the upward drift.
		b_moveY = baques.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		if(wepRnd == 1){
			if(wepShow == 0){
				moveX = -8;
				moveY = -8;
				// trashnum is capped at 100, so trash = trashnum / 25 ranges 0 to 4, for example
				// 37 / 25 = 1.
				PlayerPrefs.SetInt("trashnum",PlayerPrefs.GetInt("trashnum",0)+1);
				if(PlayerPrefs.GetInt("trashnum",0) > 100){
					PlayerPrefs.SetInt("trashnum",100);
				}
				PlayerPrefs.SetInt("trash",PlayerPrefs.GetInt("trashnum",0) / 25);
				wepRnd = 0;
			}
			// Setting wepShow back to 1 means the hide and count run once per pickup, and wepRnd =
			// 0 makes the next frame reroll.
			wepShow = 1;
			wep.transform.position = new Vector3(moveX,moveY,wep.transform.position.z);
		}else{
			wepRnd = Random.Range(0,2000);
			moveX = Random.Range(-7f,7f);
			moveY = Random.Range(-4.8f,-3f);
		}

		if(leafRnd == 1){
			if(leafShow == 0){
				moveLX = -8;
				moveLY = -8;
				leafRnd = 0;
			}
			leafShow = 1;
			leaf.transform.position = new Vector3(moveLX,moveLY,leaf.transform.position.z);
		}else{
			leafRnd = Random.Range(0,2000);
			moveLX = Random.Range(-2f,7f);
			moveLY = Random.Range(-2f,4f);
		}

		if(baqueShow == 0){
			coinRnd = 0;
			b_moveX = -14.5f;
			baques.transform.position = new Vector3(b_moveX,b_moveY,baques.transform.position.z);
			// About a 1-in-3000 chance each frame to start a crossing.
			coinRnd = Random.Range(0,3000);
			if(coinRnd == 1){
				baqueShow = 1;
			}
		}else{
			// At 0.02 per frame, going from -14.5 to past 14 takes about 1425 frames, rising about
			// 1.4 units.
			b_moveX = baques.transform.position.x + 0.02f;
			baques.transform.position = new Vector3(b_moveX,baques.transform.position.y+0.001f,baques.transform.position.z);
			if(b_moveX > 14){baqueShow = 0;}
			// Resets in the same frame it passes 14.
			if(baqueShow == 0){
				coinRnd = 0;
				b_moveX = -14.5f;
				baques.transform.position = new Vector3(b_moveX,b_moveY,baques.transform.position.z);
			}
		}
	}
}
