/*
 * Plays a creature's growl loop and its walk and footstep sounds from frame timers. While walk is
 * set, it moves 2.1 units per second, fires the walk trigger once and plays SE3 once after
 * impactAudioTimer. ivent1 fires the stop trigger, plays SE4, enables the monsta2FDestroy script
 * and turns footsteps on two seconds later.
 */
using UnityEngine;

public class monsta : MonoBehaviour {

	public AudioSource audi;
	public AudioClip SE1;
	public AudioClip SE2;
	public AudioClip SE3;
	public AudioClip SE4;
	public AudioClip stepSE1;
	public AudioClip stepSE2;
	AudioClip stepSE;
	AudioClip SE;
	float timer;
	public float time;
	public bool walk;
	public bool houkoutennkann;
	public Animator ani;
	bool walk_action;
	public float impactAudioTimer;
	float timer2;
	float steptimer;
	public AudioSource audi2;
	bool stop;
	public bool step;
	public float steptime;
	public monsta2FDestroy script;

	void Start () {
		
	}
	
	void Update () {
		timer += Time.deltaTime;
		// Every time seconds the growl alternates between SE1 and SE2; SE starts null, so the
		// first growl is SE1.
		if (timer >= time) {
			if (SE == SE1) {
				SE = SE2;
			} else {
				SE = SE1;
			}
			audi.PlayOneShot(SE);
			timer = 0f;
		}
		
		if (walk && !stop) {
			timer2 += Time.deltaTime;
			if (timer2 >= impactAudioTimer) {
				audi2.PlayOneShot (SE3);
				stop = true;
			}
			transform.position += transform.forward * 2.1f * Time.deltaTime;
			if(!walk_action){
				ani.SetTrigger ("walk");
				walk_action = true;
			}
			
		}

		if (step) {
						steptimer += Time.deltaTime;
						if (steptimer >= steptime) {
								if (stepSE1 == stepSE) {
										stepSE = stepSE2;
								} else {
										stepSE = stepSE1;
								}
			audi.PlayOneShot (stepSE);
			steptimer = 0f;
				}
		}
	}

	void ivent1() {
				ani.SetTrigger("stop");
		audi.PlayOneShot (SE4);
		script.enabled = true;
		Invoke ("stepon", 2f);
		
	}

	void stepon() {
		step = true;
	}
}
