/*
 * On start, fires the action trigger and plays SE3 and SE4 together. It then growls every 2
 * seconds, alternating SE1 and SE2 starting with SE1. After 10 seconds it sets FLAG24 and destroys
 * itself.
 */
using UnityEngine;

public class monsta3 : MonoBehaviour {

	public Animator ani;
	public AudioSource audi;
	public AudioClip SE1;
	public AudioClip SE2;
	public AudioClip SE3;
	public AudioClip SE4;
	AudioClip SE;
	float Deathtimer;
	float timer;

	void Start () {
		ani.SetTrigger ("action");
		audi.PlayOneShot (SE3);
		audi.PlayOneShot (SE4);
	}
	
	void Update () {
		Deathtimer += Time.deltaTime;
		timer += Time.deltaTime;
		if (timer >= 2f) {
			if (SE == SE1) {
				SE = SE2;
			} else {
				SE = SE1;
			}
			audi.PlayOneShot(SE);
			timer = 0f;
		}
		if (Deathtimer >= 10f) {
			PlayerPrefs.SetInt ("FLAG24", 24);
			Destroy(this.gameObject);
		}

	}
}
