/*
 * On action, starts a FADE transition, freezes the player controller and camera scripts, and plays
 * the Animation forward. It then loads SceneName 0.7 seconds later. A later call past the cooldown
 * plays the clip in reverse. Update advances the timer and fetches the scene objects that action
 * needs.
 */
using UnityEngine;

public class AnimationPlay_scenechange : MonoBehaviour {
	public Animation ani;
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
	void Start () {
		anispeed = ani[ani.clip.name].length;
        
	}
	
	// Update is called once per frame
	void Update () {
	
		timer = timer + Time.deltaTime;
        // Lookups repeat every frame while any of the three references is missing, so objects that
        // appear later are still found. Once all exist, Find is no longer called.
        if (script1 == null || script2 == null || Fade == null)
        {
            script1 = GameObject.Find("Player").GetComponent<controller>();
            script2 = GameObject.Find("Main Camera").GetComponent<CameraControll>();
            Fade = GameObject.Find("FADE");
            
        }
    }

    void action()
    {
        if (saisei && timer > anispeed)
        {
            Fade.SendMessage("Fadein");
            // A disabled MonoBehaviour gets no Update calls, so player and camera stay still
            // during the wait before loading.
            script1.enabled = false;
            script2.enabled = false;
            ani[ani.clip.name].time = 0;
            ani[ani.clip.name].speed = anispeed;
            ani.Play();
            audi.PlayOneShot(SE);
            timer = 0f;
            saisei = false;
            Invoke("Scenechange",0.7f);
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
        Application.LoadLevel(SceneName);
    }
}
