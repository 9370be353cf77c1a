/*
 * Unlocks a handle with an item: action empties slot 9 of the player's Inventry if it is above
 * zero, saves FLAG23, shows the handle and removes this script. Without the item it shows the
 * Handle icon and plays the locked sound. Update applies the unlocked state on any frame where
 * FLAG23 exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class PipeHandle : MonoBehaviour {

	Inventry Script2;
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	Image handleicon;
	public GameObject handle;

	void Start () {
	
	}

	void Update () {
		if (PlayerPrefs.HasKey ("FLAG23")) {
			handle.SetActive (true);
			Destroy (this);
		}
	}

	void action() {
		Script2 = GameObject.Find ("Player").GetComponent<Inventry> ();
		if (Script2.Items[9] > 0) {
			audi.PlayOneShot (UnLockSE);
			Script2.Items[9] = 0;
			PlayerPrefs.SetInt ("FLAG23", 23);
			handle.SetActive (true);
			Destroy(this);
		} else {
			handleicon = GameObject.Find ("Handle").GetComponent<Image>();
			handleicon.enabled = true;
			audi.PlayOneShot (LockSE);
		}
	}
}
