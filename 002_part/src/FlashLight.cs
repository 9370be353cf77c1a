/*
 * Shows the flashlight button, both its Image and its Button, once Items[2] is positive, and keeps
 * it hidden otherwise. The check runs in Awake and every Update. On success the component removes
 * itself, so the button stays shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlashLight : MonoBehaviour {
	public Image button1;
	public Button button2;
	public Inventry script;
	// Use this for initialization
	void Awake () {
		if (script.Items[2] > 0) {
			button1.enabled = true;
			button2.enabled = true;
			Destroy(this);
		}
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		if (script.Items[2] > 0) {
			button1.enabled = true;
			button2.enabled = true;
			Destroy(this);
		} else {
			button1.enabled = false;
			button2.enabled = false;
		}
	}
}
