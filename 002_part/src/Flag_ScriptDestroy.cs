using UnityEngine;

/// <summary>
/// Removes the linked touch_scene script once FLAG+FLAGnum is saved.
/// </summary>
public class Flag_ScriptDestroy : MonoBehaviour {
	public int FLAGnum;
	public touch_scene script;

	// Use this for initialization
	void Awake () {
		if (PlayerPrefs.HasKey ("FLAG"+FLAGnum)) {
			Destroy(script);
		}
		
	}
	void Start(){
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG"+FLAGnum)) {
			Destroy(script);
		}
	}
}
