/*
 * One-shot trigger. When the Player enters after FLAG+GetFlagnum has been saved, it activates obj,
 * saves FLAG+SetFlagnum and destroys itself. Start and Update remove it once SetFlagnum is saved.
 */
using UnityEngine;

public class OnTrigger_Objactive : MonoBehaviour {
	public GameObject obj;
	public int SetFlagnum;
	public int GetFlagnum;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("FLAG"+SetFlagnum)) {
						Destroy (gameObject);
				}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG"+SetFlagnum)) {
			Destroy (this.gameObject);
		}
	}
	
	void OnTriggerEnter(Collider col){
		// Entering before GetFlagnum is saved does nothing, and the trigger stays for later.
		if (col.tag == "Player" && PlayerPrefs.HasKey("FLAG"+GetFlagnum)) {
			obj.SetActive(true);
			PlayerPrefs.SetInt("FLAG"+SetFlagnum,SetFlagnum);
			Destroy(gameObject);
		}	
		
	}
}
