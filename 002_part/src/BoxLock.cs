/*
 * On action, opens if the player's Inventry holds item itemnum: it plays an unlock sound, spawns
 * DestroyEffect at its position and destroys itself. Otherwise it shows the Hanma image and plays
 * a locked sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoxLock : MonoBehaviour {
    public AudioSource audi;
    public AudioClip LockSE;
    public AudioClip UnLockSE;
    public GameObject DestroyEffect;
    Inventry Script2;
    public int itemnum;
    Image HanmaI;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void action()
    {
        Script2 = GameObject.Find("Player").GetComponent<Inventry>();
        // Any count above zero unlocks; this code does not reduce the count.
        if (Script2.Items[itemnum] > 0)
        {
            audi.PlayOneShot(UnLockSE);
            Instantiate(DestroyEffect, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            HanmaI = GameObject.Find("Hanma").GetComponent<Image>();
            HanmaI.enabled = true;
            audi.PlayOneShot(LockSE);
        }
    }
}
