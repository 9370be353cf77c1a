/*
 * Toggles an Animation forward and backward once per clip cooldown. It hides the steam object
 * while forward and shows it again when reversed. Each toggle plays the sound effect three times.
 */
using UnityEngine;

public class AnimationPlayHandle : MonoBehaviour {
    public Animation ani;
    public float anispeed;
    private float timer;
    public AudioSource audi;
    public AudioClip SE;
    public GameObject steam;
    bool saisei = true;

    // Use this for initialization
    void Start()
    {
        // Stores the clip's playback speed, not its length. It is both the speed magnitude and the
        // cooldown in seconds, so a speed of 2 means a wait of over two seconds between toggles.
        // Timer starts at 0, so the first call also waits that long.
        anispeed = ani[ani.clip.name].speed;

    }

    // Update is called once per frame
    void Update()
    {
        timer = timer + Time.deltaTime;
    }

    void action()
    {
        if (saisei && timer > anispeed)
        {
            ani[ani.clip.name].time = 0;
            ani[ani.clip.name].speed = anispeed;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = false;
            steam.SetActive(false);
            // Schedules a, which chains b, so the effect sounds at 0, 0.8 and 1.6 seconds after
            // the toggle.
            Invoke("a", 0.8f);
        }
        if (!saisei && timer > anispeed)
        {
            ani[ani.clip.name].time = ani.clip.length;
            ani[ani.clip.name].speed = -anispeed;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = true;
            steam.SetActive(true);
            Invoke("a", 0.8f);
        }

    }
    void a()
    {
        audi.PlayOneShot(SE);
        Invoke("b", 0.8f);
    }
    void b()
    {
        audi.PlayOneShot(SE);
    }
}
