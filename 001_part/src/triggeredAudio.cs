/*
 * Plays the winner clip once through this object's AudioSource whenever another collider enters
 * its trigger.
 */
using UnityEngine;
[System.Serializable]
public partial class triggeredAudio : MonoBehaviour {
    public AudioClip winner;
    public triggeredAudio() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter() {
        GetComponent<AudioSource>().PlayOneShot(winner);
    }
    public virtual void Main() {
    }
}
