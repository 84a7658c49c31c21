using UnityEngine;
using UnityEngine.UI;

public class gobokee : MonoBehaviour {
	//bless
	public GameObject gobok;
	//rotate text
	public Button btn_gobok;
	//물주기버튼
	public Button btn_giveWater;
	//bless img
	public GameObject img_bless;
	//이동 gameObject
	public float moveX;
	public float moveY;
	private int blessCk = 0;
	private int beuk = 0;

	// Use this for initialization
	void Start () {
		//이동 미리 설정해둬, Y축만 이동하니까 Y축걸 받아오자
		moveY = gobok.transform.position.y;
		moveX = gobok.transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("sleepmotion",0)==1){
			img_bless.SetActive(false);
		}
		//이동계산식 - beuk = 0이면 왼쪽으로, beuk = 1이면 오른쪽으로 0.001씩 이동. -5와 6.5에서 방향 전환.
		if (moveX <= -5f) {
			beuk = 1;
			//좌우반전파트
			gobok.transform.rotation = Quaternion.Euler(0, 180, 0);
			//Rotate 좌우 반전 이유 설명: 고복이랑 말풍선 기준점이 충돌현상으로 겹쳐서 말풍선을 움직이면 고복도 같이 움직임. 어떤 값을 넣어도 박스 이동이 원활하지 않아서 그냥
			//말풍선을 좌우반전시켜서 이름 쌔게 쌔게 짓고 만들어버림.
			btn_gobok.transform.Rotate(new Vector3(0, 180, 0));
			img_bless.transform.Rotate(new Vector3(0, 180, 0));

		} else if (moveX >= 6.5) {
			beuk = 0;
			gobok.transform.rotation = Quaternion.Euler(0, 0, 0);
			btn_gobok.transform.Rotate(new Vector3(0, -180, 0));
			img_bless.transform.Rotate(new Vector3(0, -180, 0));
		}

		// At 0.001 units per frame, one 11.5 unit crossing takes 11,500 frames, so the speed
		// depends on the frame rate.
		if (beuk == 1) {
			moveX = moveX + 0.001f;
		} else {
			moveX = moveX - 0.001f;
		}

		//이동계산 종결부
		gobok.transform.position = new Vector3 (moveX, moveY, gobok.transform.position.z);

	}

	/// <summary>
	/// Toggles the blessing image; blessCk tracks what was shown last.
	/// </summary>
	public void blessOpen(){
		if (blessCk == 0) {
			img_bless.SetActive (true);
			blessCk = 1;
		} else {
			img_bless.SetActive (false);
			blessCk = 0;
		}
	}

}
