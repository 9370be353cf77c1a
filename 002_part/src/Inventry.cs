using UnityEngine;

/// <summary>
/// Counts held items per slot.
/// </summary>
public class Inventry : MonoBehaviour {
	public int[] Items;
	void Awake(){
		// Each saved ITEM+i key adds one to the Inspector's starting count before other scripts
		// read it.
		for (int i=0; i<Items.Length; i++) {
			if(PlayerPrefs.HasKey("ITEM"+i)){
				Items[i]=Items[i]+1;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
