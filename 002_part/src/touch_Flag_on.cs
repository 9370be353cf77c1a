/*
 * Stores FLAG with this number when action is called, and removes itself once that flag exists.
 */
using UnityEngine;

public class touch_Flag_on : MonoBehaviour {

	public int Flagnum;
	void Awake(){
		if (PlayerPrefs.HasKey ("FLAG"+Flagnum)) {
			Destroy (this);
		}
	}
	void action () {
		PlayerPrefs.SetInt ("FLAG"+Flagnum,Flagnum);
	}
}
