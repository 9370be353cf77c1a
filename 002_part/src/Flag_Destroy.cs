using UnityEngine;

/// <summary>
/// Removes the object once FLAG+FLAGnum is saved, at load and during play.
/// </summary>
public class Flag_Destroy : MonoBehaviour {
	public int FLAGnum;

	// Use this for initialization
	void Awake () {
		// Awake runs before Start, so the object is gone before other scripts in the scene start.
		if (PlayerPrefs.HasKey ("FLAG"+FLAGnum)) {
			Destroy(gameObject);
		}
	
	}
	void Start(){
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG"+FLAGnum)) {
			Destroy(gameObject);
		}
	}
}
