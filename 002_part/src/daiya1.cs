using UnityEngine;

public class daiya1 : MonoBehaviour {
    public Rigidbody rigid;
    public AudioSource audi;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void ivent()
    {
        rigid.isKinematic = false;
        audi.Play();
        // Removing only this component makes ivent run once; the body keeps falling.
        Destroy(this);
    }
}
