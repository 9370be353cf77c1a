/*
 * Unlocks the handle by emptying Inventry slot 11, the slot Revar also empties, and saves FLAG34.
 * Without the item it shows the Rever icon and plays the locked sound. Update applies the unlocked
 * state once FLAG34 exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class Revar2 :  MonoBehaviour {

	Inventry Script2;
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	Image revericon;
	public GameObject handle;
	
	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG34")) {
			handle.SetActive (true);
			Destroy (this);
		}
	}
	
	void action() {
		Script2 = GameObject.Find ("Player").GetComponent<Inventry> ();
		if (Script2.Items[11] > 0) {
			audi.PlayOneShot (UnLockSE);
			Script2.Items[11] = 0;
			PlayerPrefs.SetInt ("FLAG34", 34);
			handle.SetActive (true);
			Destroy(this);
		} else {
			revericon = GameObject.Find ("Rever").GetComponent<Image>();
			revericon.enabled = true;
			audi.PlayOneShot (LockSE);
		}
	}
}
