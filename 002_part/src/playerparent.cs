using UnityEngine;

public class playerparent : MonoBehaviour {
	GameObject Player;
	// Use this for initialization
	void Start () {
		Player = GameObject.Find ("Player");
		// Needs an object named Player in the scene when this starts, or the lookup fails.
		transform.parent = Player.transform;

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
