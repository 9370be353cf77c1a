using UnityEngine;

public class window : MonoBehaviour {

	public Animation ani;
	public GameObject mons;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Once FLAG24 exists the window plays its animation and stops checking by removing this
		// component.
		if (PlayerPrefs.HasKey ("FLAG24")) {
			ani.Play();
			Destroy (this);
		}
	
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			ani.Play();
			mons.SetActive(true);
			// Destroys the whole window object, so the monster is activated only once.
			Destroy(this.gameObject);
		}
	}
}
