/*
 * ivent plays the door animation and sound; once FLAG3 exists, obj1 is hidden, obj2 is shown and
 * this script is removed.
 */
using UnityEngine;

public class door_dondon : MonoBehaviour {

	public Animation ani;
	public AudioSource audi;
	public GameObject obj1;
	public GameObject obj2;

	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG3")) {
			obj1.SetActive(false);
				obj2.SetActive(true);
			Destroy (this);
		}
	}

	void ivent() {
		ani.Play ();
		audi.Play ();
	}
}
