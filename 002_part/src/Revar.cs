/*
 * Same unlock pattern keyed to Inventry slot 11: having the item empties the slot, saves FLAG28
 * and shows the handle. Without it the Rever icon appears and the locked sound plays. FLAG28 found
 * on a later frame also shows the handle.
 */
using UnityEngine;
using UnityEngine.UI;

public class Revar : MonoBehaviour {

	Inventry Script2;
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	Image revericon;
	public GameObject handle;

	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG28")) {
			handle.SetActive (true);
			Destroy (this);
		}
	}
	
	void action() {
		Script2 = GameObject.Find ("Player").GetComponent<Inventry> ();
		if (Script2.Items[11] > 0) {
			audi.PlayOneShot (UnLockSE);
			Script2.Items[11] = 0;
			PlayerPrefs.SetInt ("FLAG28", 28);
			handle.SetActive (true);
			Destroy(this);
		} else {
			revericon = GameObject.Find ("Rever").GetComponent<Image>();
			revericon.enabled = true;
			audi.PlayOneShot (LockSE);
		}
	}
}
