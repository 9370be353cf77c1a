/*
 * Runs a code lock: on(n) expects the sequence 2, 1, 1, 1, 2, 1, 2, and t counts the steps
 * matched. On the seventh match, keihin is sent "ivent" if it is set.
 */
using UnityEngine;

public class systemgatya : MonoBehaviour {
	
	public int i;
	int t;
	public GameObject keihin;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void on(int n){
		// A mismatch resets i and t to 0. A mismatched 2 instead counts as the first step (t = 1)
		// but sets i to 1, so i no longer equals the sum of the inputs.
		t++;
		switch (t){
		case 1:
			if (n == 2) {
				i += n;
			} else {
				i =0;
				t=0;
				if(n==2){
					i=1;
					t=1;
				}
			}
			break;
		case 2:
			if (n ==1 ) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==2){
					i=1;
					t=1;
				}
			}
			break;
		case 3:
			if (n ==1) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==2){
					i=1;
					t=1;
				}
			}
			break;
		case 4:
			if (n ==1 ) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==2){
					i=1;
					t=1;
				}
			}
			break;
		case 5:	
			if (n ==2) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==2){
					i=1;
					t=1;
				}
			}
			break;
		case 6:	
			if (n ==1) {
				i += n;
			} else {
				i=0;
				t=0;
				if(n==2){
					i=1;
					t=1;
				}
			}
			break;
		case 7:
			if (n ==2 ) {
				i += n;
				if(keihin != null){
					keihin.SendMessage("ivent",SendMessageOptions.DontRequireReceiver);
				}
			} else {
				i=0;
				t=0;
				if(n==2){
					i=1;
					t=1;
				}
			}
		break;
		}
	}
}
