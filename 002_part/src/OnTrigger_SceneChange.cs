/*
 * When the Player enters, this disables player movement (controller) and CameraControll, then
 * loads Scene_Name. The two references are found by object name in Start.
 */
using UnityEngine;

public class OnTrigger_SceneChange : MonoBehaviour {
	public string Scene_Name;
	public controller script1;
	public CameraControll script2;
	
	// Use this for initialization
	void Start () {
		script1 = GameObject.Find ("Player").GetComponent<controller> ();
		script2 = GameObject.Find ("Main Camera").GetComponent<CameraControll> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Looks them up again on any frame where either is missing, so the trigger does not act on
		// a null reference.
		if (script1 == null || script2 == null) {
			script1 = GameObject.Find ("Player").GetComponent<controller> ();
			script2 = GameObject.Find ("Main Camera").GetComponent<CameraControll> ();		
		}
	}
	
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			//プレイヤーの動きを無効化
			script1.enabled=false;
			//カメラの動きを無効化
			script2.enabled=false;
			
			// Movement and camera are disabled first, so neither acts on input while the new scene
			// loads.
			Application.LoadLevel(Scene_Name);
		}			
	}
}
