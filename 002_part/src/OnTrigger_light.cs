using UnityEngine;

/// <summary>
/// Lights po_light only while the player is inside; after FLAG4 the trigger is gone at load.
/// </summary>
public class OnTrigger_light : MonoBehaviour {
	public Light po_light;
	// Use this for initialization
	void Start () {
	if (PlayerPrefs.HasKey ("FLAG4")) {
						Destroy (gameObject);
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			po_light.enabled=true;
		}
	}
	void OnTriggerExit(Collider col){
		if (col.tag == "Player") {
			po_light.enabled=false;
		}
	}
}
