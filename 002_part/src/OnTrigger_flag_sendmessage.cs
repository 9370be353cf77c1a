using UnityEngine;

/// <summary>
/// Sends Sendmessa when the player enters before FLAG+FlagNum is saved; once it is saved, the
/// trigger is gone.
/// </summary>
public class OnTrigger_flag_sendmessage : MonoBehaviour {
	public GameObject SendObj;
	public string Sendmessa;
	public int FlagNum;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("FLAG" + FlagNum)) {
			Destroy (gameObject);
				}
	}
	
	// Update is called once per frame
	void Update () {
		// Also removed if another script saves the flag during play.
		if (PlayerPrefs.HasKey ("FLAG" + FlagNum)) {
						Destroy (gameObject);
				}
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player" && !PlayerPrefs.HasKey ("FLAG" + FlagNum)) {
			SendObj.SendMessage(Sendmessa,SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		}
	}
}
