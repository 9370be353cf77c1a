using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides the lock icon half a second after it is shown.
/// </summary>
public class Lock_Icon : MonoBehaviour {
	public Image lockicon;
	float timer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (lockicon.enabled) {
			timer+=Time.deltaTime;
			// The timer only counts while the icon is visible and resets when it hides.
			if(timer>=0.5f){
				lockicon.enabled=false;
				timer=0.0f;
			}
		}
	
	}
}
