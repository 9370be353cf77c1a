/*
 * When action is called, hides and disables the item button, stops game time, plays SE, disables
 * camera control, and loads Scene_name on top of the current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class touch_scene : MonoBehaviour {

	public string Scene_name;
	CameraControll script;
	public AudioSource audi;
	public AudioClip SE;
	public Button Itembutton;
	public Image Itembuttonimage;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void action () {
		Itembuttonimage = GameObject.Find ("itemButton").GetComponent<Image> ();
		Itembutton = GameObject.Find ("itemButton").GetComponent<Button> ();
		Itembuttonimage.enabled = false; 
		Itembutton.enabled = false; 
		// A timeScale of 0 stops frame-time movement in the current scene while the added scene is
		// open.
		Time.timeScale = 0;
		audi.PlayOneShot(SE);
		script = GameObject.Find("Main Camera").GetComponent<CameraControll>();
		script.enabled = false;
		Application.LoadLevelAdditive(Scene_name);
	}
}
