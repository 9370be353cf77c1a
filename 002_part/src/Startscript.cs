/*
 * On start, activates the assigned player and pad only if no object named Player exists yet. It
 * then enables the Player's controller and the Main Camera's CameraControll, and sends Fadeout to
 * FADE.
 */
using UnityEngine;

public class Startscript :  MonoBehaviour {

	GameObject fadepanel;
	GameObject Plaer;
	public GameObject player;
	public GameObject pad;
	public controller script1;
	public CameraControll script2;

	void Awake() {
	}

	void Start () {
		if (GameObject.Find ("Player")) {
		} else {
			player.SetActive (true);
			pad.SetActive (true);
		}
		script1 = GameObject.Find("Player").GetComponent<controller> ();
		script2 = GameObject.Find("Main Camera").GetComponent<CameraControll> ();
		fadepanel = GameObject.Find ("FADE");
		script1.enabled = true;
		script2.enabled = true;
		fadepanel.SendMessage ("Fadeout");
	}


	void Update () {
		
	}
}
