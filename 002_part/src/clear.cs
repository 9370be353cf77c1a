/*
 * When the player enters the trigger, disables player and camera control. One second later it
 * sends clear to its own GameObject and plays audi.
 */
using UnityEngine;

public class clear : MonoBehaviour {
	controller script1;
	CameraControll script2;
    public AudioSource audi;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// References are fetched only while missing and only once both objects exist.
		if ((script1 == null || script2 ==null) && GameObject.Find ("Player") != null && GameObject.Find ("Main Camera") != null) {
			script1 = GameObject.Find ("Player").GetComponent<controller> ();
			script2 = GameObject.Find ("Main Camera").GetComponent<CameraControll> ();
		}
	}
	void OnTriggerEnter(Collider col) {

		if(col.tag == "Player"){
			script1.enabled = false;
			script2.enabled = false;
			Invoke("a",1f);
		}
	}
    void a()
    {
        gameObject.SendMessage("clear");

        
        audi.Play();

    }
}
