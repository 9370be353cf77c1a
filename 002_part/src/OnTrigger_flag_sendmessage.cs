using UnityEngine;

/// <summary>
/// Sends Sendmessa when the player enters with FLAG+FlagNum set.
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
		// A saved FlagNum removes this object in Update, before entry can pass the same flag test.
		if (PlayerPrefs.HasKey ("FLAG" + FlagNum)) {
						Destroy (gameObject);
				}
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player" && PlayerPrefs.HasKey ("FLAG" + FlagNum)) {
			SendObj.SendMessage(Sendmessa,SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		}
	}
}
