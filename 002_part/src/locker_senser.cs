/*
 * While a collider tagged lockerSenser is inside this trigger, senser2 is shown instead of
 * senser1. Leaving the trigger swaps them back.
 */
using UnityEngine;

public class locker_senser : MonoBehaviour {
	public GameObject senser1;
	public GameObject senser2;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		if (col.tag == "lockerSenser") {
			senser1.SetActive(false);
			senser2.SetActive(true);
			Debug.Log ("toziru");
		}
	}

	void OnTriggerExit(Collider col) {
		if (col.tag == "lockerSenser") {
			senser1.SetActive(true);
			senser2.SetActive(false);
			Debug.Log ("hiraku");
		}
	}
}
