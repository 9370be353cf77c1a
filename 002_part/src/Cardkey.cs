/*
 * A tap on the reader (action) checks Items[7]. If it is held, the reader plays the unlock sound,
 * saves FLAG20, turns polight green and removes this component. Otherwise it shows the "Cardkey"
 * hint image and plays the lock sound. Update gives the same green state once FLAG20 is saved.
 */
using UnityEngine;
using UnityEngine.UI;


public class Cardkey : MonoBehaviour {
	private Inventry Script2;		//Inventryスクリプトを
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	private Image Drivericon;
	public Light polight;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG20")) {
			polight.color=Color.green;
			Destroy(this);
		}
	}
	void action () {
		
		Script2 = GameObject.Find ("Player").GetComponent<Inventry> ();		
		// The card count is not reduced, so the card stays in the inventory.
		if (Script2.Items [7] > 0) {
			audi.PlayOneShot(UnLockSE);
			PlayerPrefs.SetInt ("FLAG20",20);
			polight.color=Color.green;
			Destroy (this);
		} else {
			Drivericon = GameObject.Find ("Cardkey").GetComponent<Image> ();
			Drivericon.enabled = true;
			audi.PlayOneShot (LockSE);
		}
	}
}
