/*
 * Toggles an Animation forward and backward when ivent runs, playing a sound effect each time. A
 * toggle is allowed only after more than one clip length has passed since the last one.
 */
using UnityEngine;

public class AnimationPlay_ivent : MonoBehaviour {
	public Animation ani;
	public float anispeed;
	private float timer;
    public AudioSource audi;
    public AudioClip SE;
    bool saisei = true;

	// Use this for initialization
	void Start () {
	
		// Length serves as both cooldown and speed. A 2-second clip plays at speed 2 and finishes
		// in about 1 second, yet the next toggle waits over 2 seconds.
		anispeed = ani[ani.clip.name].length;

	}
	
	// Update is called once per frame
	void Update () {
	
		timer = timer + Time.deltaTime;
	
	}

	void ivent(){
        if (saisei && timer > anispeed)
        {
            ani[ani.clip.name].time = 0;
            ani[ani.clip.name].speed = anispeed;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = false;
        }
        if (!saisei && timer > anispeed)
        {
            ani[ani.clip.name].time = ani.clip.length;
            ani[ani.clip.name].speed = -anispeed;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = true;
        }
    }
}
