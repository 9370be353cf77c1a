using UnityEngine;

/// <summary>
/// One-shot trigger: the player entering sends Sendmessa to SendObj, then the trigger is removed.
/// </summary>
public class OmTrigger_sendmessage : MonoBehaviour {
	public GameObject SendObj;
	public string Sendmessa;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			SendObj.SendMessage(Sendmessa,SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		}
	}
}
