/*
 * Shows or hides the text, Button and image together; on and off match the message names SavePanel
 * can send through on_off.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIbutton : MonoBehaviour {
	public Text te;
	public Button bu;
	public Image im;

	void Start () {
		
	}
	
	void Update () {
		
	}

	void on() {
		te.enabled = true;
		bu.enabled = true;
		im.enabled = true;
	}

	void off() {
		te.enabled = false;
		bu.enabled = false;
		im.enabled = false;
	}
}
