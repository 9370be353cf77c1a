/*
 * Two-socket lock. Each tap (action) checks items itemnum1 and itemnum2 separately. A held item is
 * used up, its eye object shown and FLAG10 or FLAG11 saved. A missing item gives the lock image
 * and sound unless that socket is already done. Update mirrors the saved flags onto the eyes, and
 * when both exist it plays the animation with AniSE and removes the component. Start handles the
 * already-solved case silently.
 */
using UnityEngine;
using UnityEngine.UI;

public class EyeCristal : MonoBehaviour {
	public AudioSource audi;
	public AudioClip LockSE;
	public AudioClip UnLockSE;
	public AudioClip AniSE;
	private Inventry Script2;
	private Image lockI_R;
	private Image lockI_B;
	public GameObject R_eye;
	public GameObject B_eye;
	public Animation ani;

	public int itemnum1=4;
	public int itemnum2=5;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("FLAG10") && PlayerPrefs.HasKey ("FLAG11")) {
			ani.Play();
			R_eye.SetActive(true);
			B_eye.SetActive(true);
			// Destroy is deferred to the end of the frame, so disabling here stops this frame's
			// Update from playing the animation again with sound.
			Destroy (this);
			enabled = false;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.HasKey ("FLAG10") && PlayerPrefs.HasKey ("FLAG11")) {
			
			ani.Play ();
			audi.PlayOneShot (AniSE);
			Destroy (this);
		}

		if (PlayerPrefs.HasKey ("FLAG10")) {
			R_eye.SetActive(true);
		}
		if (PlayerPrefs.HasKey ("FLAG11")) {
			B_eye.SetActive(true);
		}
	}
	void action () {
		Script2 = GameObject.Find ("Player").GetComponent<Inventry> ();				//シーン内のPlayerをGetコンポーネント
		if (Script2.Items [itemnum1] > 0) {
			audi.PlayOneShot(UnLockSE);
			R_eye.SetActive(true);
			// The count is set to zero rather than reduced by one, so extra copies are lost too.
			Script2.Items [itemnum1] = 0;
			PlayerPrefs.SetInt ("FLAG10", 10);

		}
		else{
			// When the socket is already filled, the lock feedback is skipped.
			if(!PlayerPrefs.HasKey("FLAG10")){
				lockI_R=GameObject.Find("EyeCristal_R").GetComponent<Image>();
				lockI_R.enabled=true;
				audi.PlayOneShot(LockSE);
			
			}
		}

		// Both sockets are handled in one tap, so holding both items fills both and plays the
		// unlock sound twice.
		if (Script2.Items [itemnum2] > 0) {
			audi.PlayOneShot(UnLockSE);
			B_eye.SetActive(true);
			Script2.Items [itemnum2] = 0;
			PlayerPrefs.SetInt ("FLAG11", 11);
			
		} else {
			if(!PlayerPrefs.HasKey("FLAG11")){
				lockI_B=GameObject.Find("EyeCristal_B").GetComponent<Image>();
				lockI_B.enabled=true;
				audi.PlayOneShot(LockSE);
				
			}
		}
	}


}
