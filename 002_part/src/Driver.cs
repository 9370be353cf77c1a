/*
 * A tap (action) checks Items[8]. If it is held, this plays the unlock sound, saves the flag and
 * destroys the whole object. Otherwise it shows the "Driver" hint image and plays the lock sound.
 * Update destroys the object whenever the flag already exists.
 */
using UnityEngine;
using UnityEngine.UI;


public class Driver : MonoBehaviour {
	private Inventry Script2;		//Inventryスクリプトを
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	private Image Drivericon;
	public int Flagnum=18;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG"+Flagnum)) {
			Destroy(gameObject);
		}
	}
	void action () {
		
		Script2 = GameObject.Find ("Player").GetComponent<Inventry> ();		
		if (Script2.Items [8] > 0) {
			audi.PlayOneShot(UnLockSE);
			// With Flagnum 18 the key is "FLAG18" and the stored value is 18.
			PlayerPrefs.SetInt ("FLAG"+Flagnum, Flagnum);
			Destroy (gameObject);
		} else {
			Drivericon = GameObject.Find ("Driver").GetComponent<Image> ();
			Drivericon.enabled = true;
			audi.PlayOneShot (LockSE);
		}
	}
}
