/*
 * One dial of a combination lock. Click advances the digit through 1 to 9 and back to 1. Update
 * shows the digit and sets unlock to 1 only while it equals seikaiNum.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ansyoubangou : MonoBehaviour {
    public Text NumText;
    public int seikaiNum;
    public int unlock;

    int Num = 1;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


        // The wrap happens in Update, so after a Click at 9 the value is 10 until the next frame.
        if (Num == 10)
        {
            Num = 1;
        }

        NumText.text = "" + Num;

        if (Num == seikaiNum)
        {
            unlock = 1;
        }
        else
        {
            unlock = 0;
        }

    }
    void Click()
    {

        Num++;

    }
}
