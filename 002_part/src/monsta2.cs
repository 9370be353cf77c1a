/*
 * Runs a chase that ends after 38 seconds unless the player is caught. Each frame it cycles growl
 * and footstep sounds and fires the walk trigger once. Touching the Player destroys the item
 * button, records the catch point and sets stop. From then on, every frame disables camera and
 * player control, enables Dead and moves toward that point. FLAG16 ends the chase and destroys the
 * object, at Start or later.
 */
using UnityEngine;

public class monsta2 : MonoBehaviour {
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
	float timer2;
	public bool walk;
	public Animator ani;
	public Animation anime;
	bool walk_action;
	float steptimer;
	public float steptime;
	public bool stop;
	Vector3 Target;
	Vector3 dir;
	CameraControll script1;
	controller script2;
	Dead script3;
	/// <summary>
	/// Seconds since spawn: from 29 the jump trigger fires every frame, and at 38 FLAG16 is set.
	/// Once stop is set, this timer is zeroed every frame, so neither point is reached.
	/// </summary>
	float Deathtimer;
	GameObject itembutton;

	void Start () {
		if (PlayerPrefs.HasKey ("FLAG16")) {
			Destroy (this.gameObject);
		} else {
			audi.PlayOneShot (SE4);
		}
	}
	
	void Update () {
		Deathtimer += Time.deltaTime;
		timer += Time.deltaTime;
		if (timer >= time) {
			if (SE == SE1) {
				SE = SE2;
			} else {
				SE = SE1;
			}
			audi.PlayOneShot(SE);
			timer = 0f;
		}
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
		if(!walk_action){
			ani.SetTrigger ("walk");
			walk_action = true;
		}

		if (Deathtimer >= 29f) {
			ani.SetTrigger("jump");
		}
		if (Deathtimer >= 38f) {
			PlayerPrefs.SetInt ("FLAG16", 16);
			Destroy(this.gameObject);
		}
		
		if (PlayerPrefs.HasKey ("FLAG16")) {
			Destroy(this.gameObject);
		}
		if (stop) {
			Deathtimer = 0;
			script1 = GameObject.Find ("Main Camera").GetComponent<CameraControll> ();
			script2 = GameObject.Find ("Player").GetComponent<controller> ();
			script3 = GameObject.Find ("Main Camera").GetComponent<Dead> ();
			anime.Stop();
			script1.enabled = false;
			script2.enabled = false;
			script3.enabled = true;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation ((Target - transform.position)), 0.1f);
			// Closes in at 9 units per second on the horizontal plane until within 2 units of the
			// catch point.
			if (Vector3.Distance (Target, transform.position) > 2f) {
				dir = new Vector3 (Target.x, transform.position.y, Target.z) - transform.position;
				transform.position += dir.normalized * 9f * Time.deltaTime;
			}
		}
	}

		void action() {
				anime.Play();
		}

		void OnTriggerEnter (Collider col) {
				if (col.tag == "Player") {
			itembutton = GameObject.Find("itemButton");
			Destroy(itembutton);
				Time.timeScale = 1f;
						Target = col.transform.position;
						stop = true;
										ani.SetTrigger ("attack");
						audi.PlayOneShot (SE3);
				}
		}
}
