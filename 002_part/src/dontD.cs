/*
 * Keeps this object across scene loads unless a Player1 already exists, and destroys it once the
 * title scene is loaded.
 */
using UnityEngine;

public class dontD : MonoBehaviour {

	void Awake () {
		if (GameObject.Find ("Player1")) {
			Destroy(this.gameObject);
		}
		DontDestroyOnLoad (this.gameObject);
	}

	void Start () {
	}
	
	void Update () {
		if(Application.loadedLevelName == "title"){
			Destroy(this.gameObject);
		}
	}
}
