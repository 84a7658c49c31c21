using UnityEngine;

/// <summary>
/// Only stores the starting Y of baques; the fields are not used by the shown code.
/// </summary>
public class baque : MonoBehaviour {
	public static int num_baque = 0;
	private int moveDir=0;
	public static int baqueShow;
	public int coinRnd;
	//이동 gameObject
	public GameObject baques;
	public float moveX;
	public float moveY;


	// Use this for initialization
	void Start () {
		//이동 미리 설정해둬, Y축만 이동하니까 Y축걸 받아오자
		moveY = baques.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
	}



}
