/*
 * ItemPanelClick stops the game with a timeScale of 0 and shows only the panels of items that are
 * held. toziru sets timeScale back to 1.
 */
using UnityEngine;

public class Itempanel : MonoBehaviour {
	public GameObject[] ItemPanels;
	public Inventry script;
	// Use this for initialization
	void Start () {
	
	}
	
	void ItemPanelClick(){
		
		//ゲーム全体のストップ
		Time.timeScale =0;
		// Starts at index 1, so Items[0] never gets a panel; ItemPanels needs at least as many
		// entries as Items.
		for (int i=1; i<script.Items.Length; i++) {
			if(script.Items[i]>0){
				//ItemPanelを可視に
				ItemPanels[i].SetActive(true);	
			}
			else{
				ItemPanels[i].SetActive(false);
			}
		}

	}
	
	void toziru(){
		Time.timeScale =1;
	}
}
