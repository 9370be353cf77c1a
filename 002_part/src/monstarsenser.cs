/*
 * When the Player enters and FLAG16 is stored, Random.Range(0, 3) gives 0, 1 or 2, and only 1
 * shows the monster. Any other roll destroys this sensor.
 */
using UnityEngine;

public class monstarsenser : MonoBehaviour {

	public GameObject monstar;
	// Use this for initialization
	void Start () {
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player" && PlayerPrefs.HasKey("FLAG16")) {
			int num = Random.Range (0, 3);
			if (num == 1) {		
				monstar.SetActive (true);
			} else {
				Destroy (gameObject);
			}
		}

	}
}
