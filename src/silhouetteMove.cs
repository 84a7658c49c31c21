using UnityEngine;

public class silhouetteMove : MonoBehaviour {
	private int moveDir = 0;
	//이동 gameObject
	public GameObject silhouette1;
	public GameObject silhouette2;
	public float moveX;
	public float moveY;
	public float moveX2;
	public float moveY2;
	public Sprite[] spr_silhouette;
	int turn = 0;
	int turn2 = 0;
	float speed_num;

	public int rnd;


	// Use this for initialization
	void Start () {
		turn = 0;
		turn2 = 0;
		speed_num = 0.005f;
		// The first figure takes sprite 0 to 2 and the second sprite 3 to 5, also after wrapping.
		rnd = Random.Range (0, 3);
		silhouette1.GetComponent<SpriteRenderer>().sprite = spr_silhouette[rnd];


		rnd = Random.Range (3, 6);
		silhouette2.GetComponent<SpriteRenderer>().sprite = spr_silhouette[rnd];

	}
	
	// Update is called once per frame
	void Update () {


		//스피드계산
		moveY = silhouette1.transform.position.y;
		// Bobs between about -4.6 and -4.4, 0.005 per frame. The starting Y is read back from the
		// transform each frame.
		if (turn == 1) {
			moveY = moveY - speed_num;
			if (moveY < -4.6f) {
				turn = 0;
			}
		}else{
			moveY = moveY + speed_num;
			if (moveY > -4.4f) {
				turn = 1;
			}
		}
		//이동계산식 - silhouette1은 오른쪽으로, silhouette2는 왼쪽으로 이동하고 화면 끝에서 반대편으로 돌아온다.
		moveX = silhouette1.transform.position.x + 0.014f;
		// Past x 11 the figure wraps to -11. The second figure moves at 0.016 per frame the other
		// way and wraps from -11 to 11.
		if (moveX > 11f) {
			moveX = (-11f);
			rnd = Random.Range (0, 3);
			silhouette1.GetComponent<SpriteRenderer>().sprite = spr_silhouette[rnd];
		}
		silhouette1.transform.position = new Vector2 (moveX, moveY);

		moveY2 = silhouette2.transform.position.y;
		if (turn2 == 1) {
			moveY2 = moveY2 - speed_num;
			if (moveY2 < -4.6f) {
				turn2 = 0;
			}
		}else{
			moveY2 = moveY2 + speed_num;
			if (moveY2 > -4.4f) {
				turn2 = 1;
			}
		}
		moveX2 = silhouette2.transform.position.x - 0.016f;
		if (moveX2 < -11f) {
			moveX2 = (11f);
			rnd = Random.Range (3, 6);
			silhouette2.GetComponent<SpriteRenderer>().sprite = spr_silhouette[rnd];
		}
		silhouette2.transform.position = new Vector2 (moveX2, moveY2);
		//이동계산 종결부

	}

}
