/*
 * action opens the save panel by enabling both the SavePanel canvas and its script, which then
 * does the pausing, and plays SE.
 */
using UnityEngine;

public class SavePoint : MonoBehaviour {

	Canvas savepanel;
	SavePanel script;
	public AudioSource audi;
	public AudioClip SE;

	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void action() {
		savepanel = GameObject.Find ("SavePanel").GetComponent<Canvas>();
		script = GameObject.Find ("SavePanel").GetComponent<SavePanel>();
		savepanel.enabled = true;
		script.enabled = true;
		audi.PlayOneShot (SE);
	}
}
