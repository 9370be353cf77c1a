/*
 * click dismisses an overlay: it sets timeScale back to 1, re-enables the item button and camera
 * control, and destroys this object. Until Main Camera exists, the camera script is looked up
 * again each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickDestroy : MonoBehaviour {

	CameraControll script;
	public Button Itembutton;
	public Image Itembuttonimage;

	void Start () {
		Itembuttonimage = GameObject.Find ("itemButton").GetComponent<Image>();
		Itembutton = GameObject.Find ("itemButton").GetComponent<Button>();
	}
	
	void Update () {
		if (script == null && GameObject.Find ("Main Camera") != null) {
			script = GameObject.Find ("Main Camera").GetComponent<CameraControll>();
		}
	}

	void click() {
		Time.timeScale = 1f;
		Itembuttonimage.enabled = true;
		Itembutton.enabled = true;
		script.enabled = true;
		Destroy (this.gameObject);
	}
	
}
