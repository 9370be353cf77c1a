/*
 * Click closes this block. It shows and enables the item button again, sets timeScale back to 1,
 * re-enables CameraControll on Main Camera, plays SE through UI_Audio and destroys the block.
 * Start finds the button components by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Destroy_scene : MonoBehaviour {

	// Use this for initialization
	private CameraControll script;
	private AudioSource audi;
	public AudioClip SE;
	public Button Itembutton;
	public Image Itembuttonimage;
	void Start () {
		Itembuttonimage = GameObject.Find ("itemButton").GetComponent<Image> ();
		Itembutton = GameObject.Find ("itemButton").GetComponent<Button> ();
		}
		

	
	void Click(){
		Itembuttonimage.enabled = true;
		Itembutton.enabled = true;
		audi = GameObject.Find ("UI_Audio").GetComponent<AudioSource> ();
		// Undoes the timeScale of 0 that Itempanel.ItemPanelClick sets, so the game runs again.
		Time.timeScale =1;
		script = GameObject.Find ("Main Camera").GetComponent<CameraControll> ();			//CameraControllスクリプトを取る
		script.enabled = true;
		audi.PlayOneShot (SE);
		Destroy(gameObject);			//このブロックを消す
	}
}
