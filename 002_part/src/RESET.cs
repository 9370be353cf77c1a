using UnityEngine;

public class RESET : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Every saved flag and position is wiped as soon as this object loads.
		PlayerPrefs.DeleteAll ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
