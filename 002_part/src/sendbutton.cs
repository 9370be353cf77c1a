using UnityEngine;

public class sendbutton : MonoBehaviour {

	public GameObject Sendobj;
	public int num;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void click(){
			// Passes this button's num to the receiver's click, which checks the code sequence.
			Sendobj.SendMessage ("click", num);
	}

}
