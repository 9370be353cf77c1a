/*
 * Pauses the game while its canvas is shown. On the first frame the canvas is enabled, it hides
 * the item and fl buttons, disables CameraControll, sets timeScale to 0, shows the banner and
 * interstitial ads and sends on_off to the Yes and No buttons. Once the canvas is hidden, it
 * restores all of these and disables itself.
 */
using UnityEngine;
using UnityEngine.UI;
using NendUnityPlugin.AD;

public class SavePanel : MonoBehaviour {

	public Image itembuttonimage;
	public Button itembutton;
	public Canvas thisCanvas;
	public Image flimage;
	public Button flbutton;
	public GameObject YesButton;
	public GameObject NoButton;
	public CameraControll Script;
	/// <summary>
	/// stop makes each branch run once per show or hide instead of every frame.
	/// </summary>
	bool stop;
	public string on_off = "on";
	public NendAdBanner nend1;
	public NendAdBanner nend2;

	void Start () {
		
	}
	
	void Update () {
		if (thisCanvas.enabled && !stop) {
			itembuttonimage.enabled = false;
			itembutton.enabled = false;
			flimage.enabled = false;
			flbutton.enabled = false;
			Script.enabled = false;
			Time.timeScale = 0f;
			nend1.Show ();
			nend2.Show ();
			NendAdInterstitial.Instance.Show ();
			YesButton.SendMessage (on_off,SendMessageOptions.RequireReceiver);
			NoButton.SendMessage (on_off,SendMessageOptions.RequireReceiver);
			stop = true;
		} else if (!thisCanvas.enabled && stop) {
			itembuttonimage.enabled = true;
			itembutton.enabled = true;
			flimage.enabled = true;
			flbutton.enabled = true;
			Script.enabled = true;
			this.enabled = false;
			Time.timeScale = 1f;
			stop = false;
		}
	}
}
