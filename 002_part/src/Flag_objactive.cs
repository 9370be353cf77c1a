using UnityEngine;

public class Flag_objactive : MonoBehaviour {
	public GameObject obj1;
	public GameObject obj2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// After FLAG6 obj1 is swapped for obj2, once.
		if (PlayerPrefs.HasKey ("FLAG6")) {
			obj1.SetActive(false);
			obj2.SetActive(true);
			Destroy(this);
		}
	
	}
}
