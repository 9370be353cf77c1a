/*
 * Title logic. Start reads the saved scene name from SceneNameSave and shows the load button if
 * one exists. NewGame wipes all prefs and loads main1 after 1 second. LoadGame clears only the
 * flags and then loads Scene_Name after 1 second.
 */
using UnityEngine;

public class GameStart : MonoBehaviour {
	public string Scene_Name;
	public int FLagsuu;
	// Use this for initialization
	public GameObject loadbutton;
	void Start () {
		if (PlayerPrefs.HasKey ("SceneNameSave")) {
			Scene_Name =PlayerPrefs.GetString("SceneNameSave");
			loadbutton.SetActive(true);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void NewGame(){
		PlayerPrefs.DeleteAll ();
		Invoke("New",1.0f);
	}
	void New(){
		Application.LoadLevel("main1");
	}
	void LoadGame(){
		// With FLagsuu 3 this deletes FLAG0, FLAG1 and FLAG2; ITEM keys and SceneNameSave remain.
		for (int i=0; i<FLagsuu; i++) {
						PlayerPrefs.DeleteKey ("FLAG" + i);
				}
		Invoke ("Load", 1.0f);
		}
	void Load(){
		Application.LoadLevel (Scene_Name);
	}
}
