/*
 * Plays the wall animation once both FLAG10 and FLAG11 exist. If both already exist at Start, it
 * plays at once without sound; otherwise it plays with sound after time seconds.
 */
using UnityEngine;

public class kaiten_wall : MonoBehaviour {

	public AudioSource audi;
	public Animation ani;
	public float time;

	void Start () {
		if (PlayerPrefs.HasKey ("FLAG10") && PlayerPrefs.HasKey ("FLAG11")) {
			ani.Play();
			Destroy (this);
		}
	}
	
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG10") && PlayerPrefs.HasKey ("FLAG11") ) {
			Invoke("on",time);
		}
	}

	void on() {
		ani.Play ();
		audi.Play();
		Destroy (this);
	}
}
