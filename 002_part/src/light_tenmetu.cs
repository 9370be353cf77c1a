/*
 * Flickers a light: when timer passes time, the light goes off with sound for 0.1 s. Random.Range
 * with int arguments then picks a 2 or 3 second wait. time starts at 0, so the first flicker is
 * immediate.
 */
using UnityEngine;

public class light_tenmetu : MonoBehaviour {

	public Light li;
	float timer;
	float time;
	public AudioSource audi;

	void Awake () {
	
	}
	
	void Start () {

	}
	
	void Update () {
		timer += Time.deltaTime;
		if (timer >= time && li.enabled) {
			li.enabled = false;
			audi.Play();
			Invoke ("off",0.1f);
		}
	}

	void off() {
		audi.Stop();
		li.enabled = true;
		timer = 0f;
		time = Random.Range(2,4);
	}
}
