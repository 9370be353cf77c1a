/*
 * Removes the Light and this script as soon as FLAG4 exists, checked in Awake and then each frame.
 */
using UnityEngine;

public class light_off : MonoBehaviour {

	public Light li;

	void Awake () {
		if (PlayerPrefs.HasKey ("FLAG4")) {
			Destroy(li);
			Destroy(this);
		}
	}

	void Update () {
		if (PlayerPrefs.HasKey ("FLAG4")) {
			Destroy(li);
			Destroy(this);
		}
	}
}
