/*
 * Spawns effect at this position on the first frame FLAG plus Flagnum exists. If the flag already
 * existed at Start, the script is removed without spawning.
 */
using UnityEngine;

public class flag_instant : MonoBehaviour {

	public GameObject effect;
	public int Flagnum;

	void Start () {
		if (PlayerPrefs.HasKey ("FLAG"+Flagnum)) {
			Destroy (this);
			enabled = false;
		}
	}
	
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG"+Flagnum)) {
			Instantiate(effect,this.transform.position,effect.transform.rotation);
			Destroy(this);
		}
	}
}
