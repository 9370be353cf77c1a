/*
 * Toggles an Animation between reverse and forward playback on each action call, playing a sound
 * effect each time. The clip length is the cooldown between toggles.
 */
using UnityEngine;

public class AnimationPlay_tetu : MonoBehaviour
{
    public Animation ani;
    public float anispeed;
    /// <summary>
    /// Starts false, so the first action plays the clip in reverse from its end and the second
    /// plays it forward.
    /// </summary>
    bool saisei;
    private float timer;
    public AudioSource audi;
    public AudioClip SE;

    // Use this for initialization
    void Start()
    {
        anispeed = ani[ani.clip.name].length;
        // Timer begins at the cooldown, so the first call passes once any frame time has built up.
        timer = anispeed;
    }
    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
    }
    void action()
    {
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
