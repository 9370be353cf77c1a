/*
 * A socket that accepts either Items[13] or Items[14]. On a tap (action) it uses up one of them,
 * shows daiya and saves FLAG+flagnum. With neither item held, it shows the "DaiyaCristal" hint
 * image and plays the lock sound. Start and Update show daiya once the flag exists and remove this
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

public class LastCristal : MonoBehaviour {
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	private Inventry Script2;
	private Image lockI;
	public GameObject daiya;
	public int flagnum;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("FLAG"+flagnum)) {
						daiya.SetActive (true);
						Destroy (this);
				}

	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG"+flagnum)) {
						Destroy (this);
				}
		// Destroy just above is deferred to the end of the frame, so this activation still runs in
		// the same frame.
		if (PlayerPrefs.HasKey ("FLAG"+flagnum)) {
			daiya.SetActive(true);
	}
	}

	void action () {

				Script2 = GameObject.Find ("Player").GetComponent<Inventry> ();		

				// Because of the else-if, a player holding both items loses only item 13; item 14
				// is kept.
				if (Script2.Items [13] > 0 || Script2.Items [14] > 0) {
						if (Script2.Items [13] > 0) {
								audi.PlayOneShot (UnLockSE);
								daiya.SetActive (true);
								Script2.Items [13] = 0;
								PlayerPrefs.SetInt ("FLAG" + flagnum, flagnum);
						} else if (Script2.Items [14] > 0) {
								audi.PlayOneShot (UnLockSE);
								daiya.SetActive (true);
								Script2.Items [14] = 0;
								PlayerPrefs.SetInt ("FLAG" + flagnum, flagnum);
						}
				} else {
						lockI = GameObject.Find ("DaiyaCristal").GetComponent<Image> ();
						lockI.enabled = true;
						audi.PlayOneShot (LockSE);
				}
		}
}
