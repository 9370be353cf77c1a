using UnityEngine;

/// <summary>
/// One-time event: first entry calls ivent1 on obj and saves FLAG12.
/// </summary>
public class OnTrigger_2F_monsta : MonoBehaviour {
	public GameObject obj;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("FLAG12")) {
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			// Without DontRequireReceiver, obj must have ivent1.
			obj.SendMessage("ivent1");
			PlayerPrefs.SetInt ("FLAG12", 12);
			Destroy(gameObject);
		}	
	}
}
