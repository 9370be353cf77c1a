/*
 * Runs a code lock: on(n) expects the sequence 1, 2, 3, 2, 1, 3, and t counts the steps matched.
 * On the sixth match, i holds the sum 12 and tetugousi is sent "ivent".
 */
using UnityEngine;

public class system : MonoBehaviour {

	public int i;
	int t;
	public GameObject tetugousi;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void on(int n){
		// A mismatch resets i and t to 0, or restarts at step one when n is 1. For example, 1, 2,
		// 3, 1 leaves t = 1.
		t++;
		switch (t){
		case 1:
			if (n == 1) {
				i += n;
			} else {
				i =0;
				t=0;
				if(n==1){
					i=1;
					t=1;
				}
			}
			break;
		case 2:
			if (n ==2 ) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==1){
					i=1;
					t=1;
				}
			}
			break;
		case 3:
			if (n ==3) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==1){
					i=1;
					t=1;
				}
			}
			break;
		case 4:
			if (n ==2) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==1){
					i=1;
					t=1;
				}
			}
			break;
		case 5:	
			if (n ==1) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==1){
					i=1;
					t=1;
				}
			}
			break;
		case 6:	
			if (n ==3) {
				i += n;
				tetugousi.SendMessage("ivent",SendMessageOptions.DontRequireReceiver);
			} else {
				i=0;
				t=0;
				if(n==1){
					i=1;
					t=1;
				}
			}
			break;

		}
	}
}
