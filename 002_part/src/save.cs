/*
 * Copies the FLAG entries to and from FLAG_SAVE entries for the indexes 0 to FLag.Length - 1.
 * Awake restores the saved copies, and Save, which is called by name, also stores the scene, the
 * player position and the owned items.
 */
using UnityEngine;

public class save : MonoBehaviour {

	public Inventry itemScript;
	public bool[] FLag;
	public Transform PlayerPosi;
	float x;
	float y;
	float z;

	void Awake(){
		for (int i=0; i < FLag.Length; i++) {
			if (PlayerPrefs.HasKey ("FLAG_SAVE" + i)) {
				FLag [i] = true;
				// A FLAG key with no saved copy is left as it is.
				PlayerPrefs.SetInt ("FLAG" + i, PlayerPrefs.GetInt ("FLAG_SAVE" + i));
			} else {
				FLag [i] = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Save(){
		PlayerPrefs.SetString ("SceneNameSave", Application.loadedLevelName);
		x=PlayerPosi.position.x;
		y=PlayerPosi.position.y;
		z=PlayerPosi.position.z;
		PlayerPrefs.SetFloat ("posi_x",x);
		PlayerPrefs.SetFloat ("posi_y",y);
		PlayerPrefs.SetFloat ("posi_z",z);
		for (int i=0; i < FLag.Length; i++) {
			if (PlayerPrefs.HasKey ("FLAG"+i)) {
				FLag [i] = true;
				PlayerPrefs.SetInt ("FLAG_SAVE" + i, PlayerPrefs.GetInt ("FLAG" + i));
			} else {
				FLag [i] = false;
			}
		}
		for (int i=0; i < itemScript.Items.Length; i++) {
			if(itemScript.Items[i]>0){
				// The stored value is the slot index, not the count. Slots with a count of 0 or
				// less have their key removed.
				PlayerPrefs.SetInt ("ITEM"+i, i);
			}else {
				PlayerPrefs.DeleteKey ("ITEM" + i);
			}
		}
	}
}
