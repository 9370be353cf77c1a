/*
 * Toggles an Animation between forward and backward playback each time action runs, playing the
 * sound effect each time. A call is ignored until more than one clip length has passed since the
 * last toggle. Update advances the timer; action reads and resets it.
 */
using UnityEngine;

public class AnimationPlay : MonoBehaviour {
	public Animation ani;
	public float anispeed;
	private float timer;
    public AudioSource audi;
    public AudioClip SE;
    bool saisei = true;

	// Use this for initialization
	void Start () {
		// The clip length in seconds becomes the cooldown. Timer starts equal to it, so the first
		// call passes once any frame time has built up.
		anispeed = ani [ani.clip.name].length;
		timer = anispeed;

	}
	
	// Update is called once per frame
	void Update () {
		timer = timer + Time.deltaTime;
	}

	void action(){
        // The first branch zeroes timer, so the second test fails in the same call; only one
        // direction plays per call.
        if (saisei && timer > anispeed)
        {
            ani[ani.clip.name].time = 0;
            ani[ani.clip.name].speed = 1f;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = false;
        }
        if (!saisei && timer > anispeed)
        {
            ani[ani.clip.name].time = ani.clip.length;
            ani[ani.clip.name].speed = -1f;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = true;
        }

    }
}
