/*
 * Same as Lock, but the enabled Script is an AnimationPlay_scenechange. With Items[itemnum] held,
 * a tap shows "UnLock", plays the unlock sound, enables Script and removes this component.
 * Otherwise it shows "Lock" and plays the lock sound. No item is used and no flag is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lock2 : MonoBehaviour {
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	public AnimationPlay_scenechange Script;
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
			Script.enabled=true;
			// This removes only this component; later taps find no action receiver, and
			// DontRequireReceiver keeps that silent.
			Destroy(this);
		} 
		else{
			lockI=GameObject.Find("Lock").GetComponent<Image>();
			lockI.enabled=true;	
			audi.PlayOneShot(LockSE);
		}
	}
}
