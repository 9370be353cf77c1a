using UnityEngine;

/// <summary>
/// Pickup: adds one of item GetItemNum and saves FLAG+FLAGnum so it stays gone.
/// </summary>
public class Items : MonoBehaviour {

	Inventry script;		//Inventryスクリプトを変数scriptに	
	public int GetItemNum;
	public AudioSource audi;
	public AudioClip ItemGetSE;
	public int FLAGnum;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Already collected in a saved game, so the pickup is removed.
		if (PlayerPrefs.HasKey ("FLAG"+FLAGnum)) {
			Destroy(gameObject);
		}
	}
	
	//タッチされたときに行う処理			：この名前じゃなければ動かない(SendMessageなので)
	void action () {
		script = GameObject.Find ("Player").GetComponent<Inventry> ();		//シーン内のPlayerをGetコンポーネント
		// Only the count changes here; no ITEM key is written, so Inventry's load does not restore
		// it.
		script.Items [GetItemNum] ++;		//Inventryスクリプトの変数Items[GetItemNum]に１足す
		audi.PlayOneShot(ItemGetSE);
		PlayerPrefs.SetInt ("FLAG" + FLAGnum, FLAGnum);
		Destroy (gameObject);
	}
	
}
