using UnityEngine;


/// <summary>
/// Turns the light on or off on each press, with a click sound either way.
/// </summary>
public class Light_swich : MonoBehaviour {
	public Light kaityuudennki;
	public AudioSource audi;
	public AudioClip SE;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Light_Swich(){
		audi.PlayOneShot (SE);
		if (!kaityuudennki.enabled) {
						kaityuudennki.enabled = true;
				} else {
				kaityuudennki.enabled = false;
				}
	}
}
