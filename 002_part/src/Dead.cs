/*
 * Game-over fall: after 0.5 seconds `a` sets falling. Each frame the object then tips forward on
 * local x at 100 degrees per second, keeping the starting y and z. The GOC panel then appears, and
 * the title scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dead : MonoBehaviour {
	public float x; 
	public float y; 
	public float z; 	//それぞれの数値を入れる為の変数
	private Image GameOverpanel;
	bool falling;
	// Use this for initialization
	void Start () {
		y = transform.localEulerAngles.y; //回転するY軸の数値をyにいれる
		z = transform.localEulerAngles.z;	//Z軸をzに入れる
		GameOverpanel = GameObject.Find ("GOC").GetComponent<Image>();
		Invoke ("a",0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		if (falling) {
						// The lower bound equals x, so this only caps x at 90; because the
						// increment comes after the assignment, the applied angle never exceeds
						// 90.
						x = Mathf.Clamp (x, x, 90);
						transform.localEulerAngles = new Vector3 (x, y, z);
						x += 100 * Time.deltaTime;


						// These are queued every frame while falling, so the first GameOver fires
						// 1 second after falling starts and the first Title 9 seconds after.
						Invoke ("GameOver", 1.0f);
						Invoke ("Title", 9.0f);
				}
	}
	void GameOver(){
		GameOverpanel.enabled = true;
	}
	void Title(){
		Application.LoadLevel("title");
	}
	void a(){
		falling=true;
	}
}
