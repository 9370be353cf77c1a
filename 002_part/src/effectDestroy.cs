/*
 * Destroys its object after DestroyTime seconds of scaled game time.
 */
using UnityEngine;

public class effectDestroy : MonoBehaviour {

	public float DestroyTime;
	float timer;

	void Start () {
		
	}
	
	void Update () {

		timer += Time.deltaTime;
		if (timer >= DestroyTime) {
			Destroy(this.gameObject);
		}

	}
}
