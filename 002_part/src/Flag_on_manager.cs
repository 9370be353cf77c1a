using UnityEngine;

/// <summary>
/// Debug helper: keeps writing FLAG+Flagnum, mirrors saved flags 0 to FlagOn.Length-1 into FlagOn,
/// and wipes all saves while reset is ticked.
/// </summary>
public class Flag_on_manager : MonoBehaviour {
	public int Flagnum;
	public bool[] FlagOn;
	public bool reset;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt ("FLAG"+Flagnum, Flagnum);
		for(int i=0;i<FlagOn.Length;i++){
			if(PlayerPrefs.HasKey("FLAG"+i)){
				FlagOn[i]=true;
			}
		}
		if (reset) {
						PlayerPrefs.DeleteAll();
				}
	
	}
}
