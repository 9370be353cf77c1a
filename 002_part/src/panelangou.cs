/*
 * Runs a combination panel: click(n) expects presses 1 to 9 in order, and i counts the correct
 * presses so far. The ninth correct press plays SE, sends "click" to obj and stores FLAG19.
 */
using UnityEngine;

public class panelangou : MonoBehaviour {

	public int i;
	public GameObject obj;
	public AudioSource audi;
	public AudioClip SE;

	// Use this for initialization
	void Start () {
		// Replaces any inspector-assigned source with the one on the UI_Audio object.
		audi = GameObject.Find ("UI_Audio").GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void click(int n){
		// i is advanced before the check. A wrong press resets it to 0, or to 1 when that press
		// was a 1, so a new attempt starts right away. For example, 1, 2, 1 leaves i = 1, and 1,
		// 2, 5 leaves i = 0.
		i++;
		switch (i){
		case 1:
			if (n == 1) {
			} else {
				i =0;
			}
			break;
		case 2:
			if (n ==2 ) {
			} else {
				i=0;
				if(n==1){
					i=1;		
				}
			}
			break;
		case 3:
			if (n ==3) {
			} else {
				i=0;
				if(n==1){
					i=1;		
				}
			}
			break;
		case 4:
			if (n ==4) {
			} else {
				i =0;
				if(n==1){
					i=1;		
				}
			}
			break;
		case 5:	
			if (n ==5) {
			} else {
				i=0;
				if(n==1){
					i=1;		
				}
			}
			break;
		case 6:	
			if (n ==6) {
			} else {
				i=0;
				if(n==1){
					i=1;		
				}
			}
			break;
		case 7:	
			if (n ==7) {
			} else {
				i=0;
				if(n==1){
					i=1;		
				}
			}
			break;
		case 8:	
			if (n ==8) {
			} else {
				i=0;
				if(n==1){
					i=1;		
				}
			}
			break;
		case 9:	
			if (n ==9) {
				audi.PlayOneShot (SE);
				obj.SendMessage ("click");
				PlayerPrefs.SetInt("FLAG19",19);
			} else {
				i=0;
				if(n==1){
					i=1;		
				}
			}
		break;
		}
	}
}
