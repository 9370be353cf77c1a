using UnityEngine;

public class OnTriggerStay_monsta_audio : MonoBehaviour {
	public AudioSource audi;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The sound plays only while the player stands inside and stops on leaving.
	/// </summary>
	void OnTriggerStay(Collider col){
		if (col.tag == "Player") {
			audi.enabled=true;
		}
	}
	void OnTriggerExit(Collider col){
		if (col.tag == "Player") {
			audi.enabled = false;
		}
	}
}
