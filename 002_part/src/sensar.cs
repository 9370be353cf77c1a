using UnityEngine;

public class sensar : MonoBehaviour {

	public string Tag1;
	public string Tag2;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider col){
		if (col.tag == Tag1) {
			// Retags any collider still carrying Tag1 while inside the trigger, so it fires every
			// physics step it stays.
			col.tag = Tag2;
		}
	}
}
