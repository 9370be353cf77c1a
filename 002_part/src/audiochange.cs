using UnityEngine;

public class audiochange : MonoBehaviour {
	public AudioSource audi1;
	public AudioSource audi2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A player entering this trigger swaps which audio source is enabled.
	/// </summary>
	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") 
		{
			audi1.enabled = false;
			audi2.enabled = true;


		}
	}

}
