/*
 * Toggles an Animation forward and backward on action. While each play lasts, a second audio
 * source runs and the kabe object stays active. When the play ends, the effect sounds again.
 * Update derives all of this from the timer, which action resets.
 */
using UnityEngine;

public class AnimationPlay_veta : MonoBehaviour {
    public Animation ani;
    public float anispeed;
    private float timer;
    public AudioSource audi;
    public AudioSource audi2;
    public AudioClip SE;
    public GameObject kabe;
    bool saisei = true;
    bool astop = true;
    // Use this for initialization
    void Start()
    {
        anispeed = ani[ani.clip.name].length;
        timer = anispeed;
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer + Time.deltaTime;
        // Once more than a clip length has passed, the running sound is stopped every frame. astop
        // lets the end sound play only once per toggle.
        if(timer > anispeed)
        {
            audi2.Stop();
            if(astop == false)
            {
                audi.PlayOneShot(SE);
                astop = true;
            }
            

        }
        // Example: with a 2-second clip, kabe is active for the first 2 seconds after an action
        // and inactive afterward.
        if (timer < anispeed)
        {
            kabe.SetActive(true);
        }
        else
        {
            kabe.SetActive(false);
        }
    }

    void action()
    {
        if (saisei && timer > anispeed)
        {
            audi2.Play();
            // Clearing astop arms the single end-of-motion sound in Update.
            astop = false;
            ani[ani.clip.name].time = 0;
            ani[ani.clip.name].speed = 1f;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = false;
        }
        if (!saisei && timer > anispeed)
        {
            audi2.Play();
            astop = false;
            ani[ani.clip.name].time = ani.clip.length;
            ani[ani.clip.name].speed = -1f;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = true;
        }
    }
}
