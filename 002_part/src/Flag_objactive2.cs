using UnityEngine;

public class Flag_objactive2 : MonoBehaviour {
	public GameObject obj1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// FLAG16 removes the whole object, even when FLAG15 is also set.
		if (PlayerPrefs.HasKey ("FLAG16")) {
			
			Destroy(gameObject);
		}
		// FLAG15 shows obj1, then the checks stop.
		if (PlayerPrefs.HasKey ("FLAG15")) {
			obj1.SetActive(true);
			Destroy(this);
		}
	
	}
}
