/*
 * When FLAG25 exists, plays the animation and removes both touch_scene and this script.
 */
using UnityEngine;

public class box : MonoBehaviour {

	public Animation ani;
	public touch_scene script;

	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG25")) {
			ani.Play();
			Destroy(script);
			Destroy(this);
		}
	}
}
