/*
 * Each frame while leafRnd is not 1, rerolls a 1-in-2000 chance and a spot near the screen bottom;
 * a hit pins the leaf there until leafShow reads 0, then parks it off-screen.
 */
using UnityEngine;

public class wepMaker_city : MonoBehaviour {

	public static int leafShow = 2;
	public GameObject leaf;
	public float moveLX;
	public float moveLY;
	public int leafRnd = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(leafRnd == 1){
			if(leafShow == 0){
				moveLX = -9;
				moveLY = -9;
				leafRnd = 0;
			}
			leafShow = 1;
			leaf.transform.position = new Vector3(moveLX,moveLY,leaf.transform.position.z);
		}else{
			// Range(0,2000) excludes 2000, so 1 comes up about once per 2000 frames.
			leafRnd = Random.Range(0,2000);
			moveLX = Random.Range(-7f,7f);
			moveLY = Random.Range(-4.7f,-3f);
		}
	}
}
