/*
 * ivent sets the PlayerPrefs key FLAG plus Flagnum after time seconds; for example, Flagnum 7
 * stores FLAG7 holding 7.
 */
using UnityEngine;

public class flag_on : MonoBehaviour {

	public int Flagnum;
	public float time;

	void Start () {
		
	}

	void Update () {
	}

	void ivent() {
		Invoke ("on", time);
	}

	void on() {
			PlayerPrefs.SetInt ("FLAG"+Flagnum, Flagnum);
	}
}
