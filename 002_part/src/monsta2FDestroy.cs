/*
 * After DestroyTime seconds, records FLAG14 in PlayerPrefs and destroys its object; monsta is what
 * enables this script.
 */
using UnityEngine;

public class monsta2FDestroy : MonoBehaviour {

	public float DestroyTime;
	float timer;

	void Start () {
		
	}
	
	void Update () {
		
		timer += Time.deltaTime;
		if (timer >= DestroyTime) {
			PlayerPrefs.SetInt ("FLAG14",14);
			Destroy(this.gameObject);
		}
		
	}
}
