/*
 * Runs a monster that removes itself if its FLAG number is already stored, plays alternating cries
 * and footsteps, and jumps away and vanishes when its time2 lifetime runs out. Touching the Player
 * sets stop, which Update checks each frame. While stop is set, the lifetime clock is held at
 * zero, the player's controls stay switched off, and the monster closes in on where the player was
 * touched.
 */
using UnityEngine;

public class monstaClones : MonoBehaviour {

	public AudioSource audi;
	public AudioClip SE1;
	public AudioClip SE2;
	public AudioClip SE3;
	public AudioClip SE4;
	public AudioClip stepSE1;
	public AudioClip stepSE2;
	AudioClip stepSE;
	AudioClip SE;
	float timer=0;
	public float time;
	float timer2=0;
	private bool walk_action= true;
	public bool walk=false;

	public Animator ani;

	float steptimer=0;
	public float steptime=0;

	public bool stop;
	Vector3 Target;
	Vector3 dir;

	CameraControll script1;
	controller script2;
	Dead script3;
	float Deathtimer=0;
	GameObject itembutton;
	public float time2;
	public int num;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("FLAG" + num)) {
			Destroy (gameObject);
		}
	}
	void Update () {
		Deathtimer+=Time.deltaTime;
		timer += Time.deltaTime;
		if (timer >= time) {
			// SE starts unset, so the first cry is SE1 and later cries alternate between SE1 and
			// SE2.
			if (SE == SE1) {
				SE = SE2;
			} else {
				SE = SE1;
			}
			audi.PlayOneShot (SE);
			timer = 0;
		}
		if(!stop && walk){
			steptimer+=Time.deltaTime;
			walk_action=false;
			if(steptimer>=steptime){
				if (stepSE1 == stepSE) {
					stepSE = stepSE2;
				} else {
					stepSE = stepSE1;
				}
				audi.PlayOneShot (stepSE);
				steptimer=0;
			}
		}
		// While walking, walk_action is cleared above every frame, so the walk trigger is set
		// again on each walking frame.
		if(walk_action==false){
			ani.SetTrigger ("walk");
			walk_action=true;
		}
		// With time2 = 10, the jump trigger fires from 8 s, the monster rises 0.15 units per frame
		// from 9 s, and it is destroyed at 10 s.
		if (Deathtimer >= time2 - 2) {
			ani.SetTrigger("jump");
		}
		if(Deathtimer >= time2-1){
			transform.position +=0.15f*transform.up;
		}
		if(Deathtimer >= time2){
			Destroy (gameObject);
		}
		if (stop) {
			Deathtimer=0;
			script1 = GameObject.Find ("Main Camera").GetComponent<CameraControll> ();
			script2 = GameObject.Find ("Player").GetComponent<controller> ();
			script3 = GameObject.Find ("Main Camera").GetComponent<Dead> ();

			script1.enabled = false;
			script2.enabled = false;
			script3.enabled = true;
			
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Target -transform.position), 0.1f);
			if (Vector3.Distance (Target, transform.position) > 2) {
				// The target is flattened to the monster's own height, so the chase stays on the
				// horizontal plane at 9 units per second and stops within 2 units.
				dir = new Vector3(Target.x,transform.position.y,Target.z) - transform.position ;
				transform.position = transform.position + dir.normalized * 9 * Time.deltaTime;
			}
		}
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			itembutton=GameObject.Find ("itemButton");
			Destroy (itembutton);
			Time.timeScale=1;
			Target = col.transform.position;
			stop = true;
			ani.SetTrigger ("attack");
			audi.PlayOneShot (SE3);
		}
	}
}
