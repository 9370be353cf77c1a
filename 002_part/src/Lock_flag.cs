/*
 * Like Lock, except that a tap checks the saved key FLAG+Flagnumber instead of the inventory. When
 * the key is present it shows "UnLock", plays the unlock sound, enables the AnimationPlay Script
 * and removes itself. Otherwise it shows "Lock" and plays the lock sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lock_flag : MonoBehaviour {
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	public AnimationPlay Script;
	private Inventry Script2;
	public int Flagnumber;
	private Image lockI;
	private Image unlockI;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void action () {
		// With Flagnumber 6, the lock opens only after some other script has saved "FLAG6".
		if (PlayerPrefs.HasKey("FLAG"+Flagnumber)) {
			unlockI=GameObject.Find("UnLock").GetComponent<Image>();
			unlockI.enabled=true;
			audi.PlayOneShot(UnLockSE);
			Script.enabled=true;
			Destroy(this);
		} 
		else{
			lockI=GameObject.Find("Lock").GetComponent<Image>();
			lockI.enabled=true;	
			audi.PlayOneShot(LockSE);
		}
	}
}
