/*
 * On a tap (action) with Items[itemnum] held, this shows the "UnLock" image, plays the unlock
 * sound, enables Script and removes itself. Without the item it shows the "Lock" image and plays
 * the lock sound. The item is kept and nothing is saved, so the lock is closed again when the
 * scene reloads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lock : MonoBehaviour {
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	public AnimationPlay Script;
	private Inventry Script2;
	public int itemnum;
	private Image lockI;
	private Image unlockI;
	
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void action () {
		Script2 = GameObject.Find ("Player").GetComponent<Inventry> ();		
		if (Script2.Items[itemnum] > 0) {
			unlockI=GameObject.Find("UnLock").GetComponent<Image>();
			unlockI.enabled=true;
			audi.PlayOneShot(UnLockSE);
			// The unlock effect comes from the AnimationPlay component, which starts running only
			// when enabled here.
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
