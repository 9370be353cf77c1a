/*
 * Checks every frame whether all dials report unlock 1. When they do, it saves a flag, plays an
 * unlock sound and restores normal time. It then re-enables camera control, sends Click to the
 * scene object and removes itself.
 */
using UnityEngine;

public class Ansyoubangou_main : MonoBehaviour {
    public GameObject scene;
    public Ansyoubangou[] AnsyoubangouScript;
    public int n;
    int i;
    AudioSource audi;
    public AudioClip UnLockSE;
    public int FLAGnum;
    CameraControll script;
    // Use this for initialization
    void Start () {
        audi = GameObject.Find("UI_Audio").GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
        for (i = 0; i < AnsyoubangouScript.Length; i++)
        {

            // n totals the matching dials and returns to 0 in the else branch, so each frame
            // counts afresh. Example: three dials with two matching give n = 2 and no unlock.
            n += AnsyoubangouScript[i].unlock;

        }
        if (i == AnsyoubangouScript.Length && n == AnsyoubangouScript.Length)
        {
            // Writes key "FLAG" plus FLAGnum with FLAGnum as its value, for example FLAG3 = 3.
            PlayerPrefs.SetInt("FLAG" + FLAGnum, FLAGnum);
            audi.PlayOneShot(UnLockSE);
            Time.timeScale = 1;
            script = GameObject.Find("Main Camera").GetComponent<CameraControll>();
            script.enabled = true;
            scene.SendMessage("Click");
            Destroy(this);
        }
        else
        {
            n = 0;
        }

    }
}
