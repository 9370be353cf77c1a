using UnityEngine;

/// <summary>
/// Has no behaviour of its own; both callbacks are empty.
/// </summary>
public class AnimationLoop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
