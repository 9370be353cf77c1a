/*
 * On action, fades the screen via FadeinEXIT, locks the player and camera scripts, and plays the
 * animation forward. It then starts an asynchronous load of SceneName three seconds later. A later
 * call past the cooldown plays the clip in reverse.
 */
using UnityEngine;

public class AnimationPlay_scenechangeEXIT : MonoBehaviour
{
    public Animation ani;
    /// <summary>
    /// Only the Inspector sets this value. It is both the cooldown in seconds and the playback
    /// speed magnitude.
    /// </summary>
    public float anispeed;
    private float timer;
    public AudioSource audi;
    public AudioClip SE;
    public string SceneName;
    GameObject Fade;
    public controller script1;
    public CameraControll script2;

    bool saisei = true;

    // Use this for initialization
    void Start()
    {
        // Player and camera are looked up once, so both must exist when this component starts.
        script1 = GameObject.Find("Player").GetComponent<controller>();
        script2 = GameObject.Find("Main Camera").GetComponent<CameraControll>();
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
            // FADE is looked up at the moment of use, not cached at start.
            Fade = GameObject.Find("FADE");
            Fade.SendMessage("FadeinEXIT");
            script1.enabled = false;
            script2.enabled = false;
            ani[ani.clip.name].time = 0;
            ani[ani.clip.name].speed = anispeed;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = false;
            Invoke("Scenechange", 3f);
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
    void Scenechange()
    {
        // LoadLevelAsync loads the scene in the background instead of blocking the frame as
        // LoadLevel does.
        Application.LoadLevelAsync(SceneName);
    }
}
