/*
 * Works as a press-and-return switch. action plays the clip forward with a sound, and once the
 * clip length has passed, Update plays it backward.
 */
using UnityEngine;

public class button : MonoBehaviour {

	public Animation ani;
	public float anispeed;
	float timer;
	public AudioSource audi;
	public AudioClip SE;
	public  int i;
	public  GameObject System;
	bool saisei = true;

	void Start () {
		anispeed = ani [ani.clip.name].length;
	}

	void Update () {
		timer += Time.deltaTime;
		if (!saisei && (timer > anispeed)) {
			ani [ani.clip.name].time = ani.clip.length;
			ani [ani.clip.name].speed = -anispeed;
			ani.Play ();
			timer = 0f;
			saisei = true;
		}
	}

	void action() {
		Debug.Log ("oooo");
		if (saisei && (timer > anispeed)) {
			ani [ani.clip.name].time = 0f;
			ani [ani.clip.name].speed = anispeed;
			ani.Play ();
			audi.PlayOneShot (SE);
			timer = 0f;
			saisei = false;
		}
		// The message goes out with index i on every call, even when the guard above skips the
		// animation.
		System.SendMessage ("on",i, SendMessageOptions.RequireReceiver);
	}
}
