/*
 * Plays the sound effect each time an object tagged Player enters this trigger.
 */
using UnityEngine;

public class kusa : MonoBehaviour {
    public AudioSource audi;
    public AudioClip SE;
    // Use this for initialization
    void Start () {
	
	}
	

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            audi.PlayOneShot(SE);
        }
    }


}
