/*
 * Calling clear enables the canvas and schedules loading the title scene seven seconds later,
 * while Update fades the image and text in at half an alpha unit per second.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public partial class Clear_ivent : MonoBehaviour {
    public Canvas can;
    public Image ima;
    public Text te;
    public Clear_ivent() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        if (can.enabled) {
            Color ic = ima.color;
            ic.a = ima.color.a + (0.5f * Time.deltaTime);
            ima.color = ic;
            Color tc = te.color;
            tc.a = te.color.a + (0.5f * Time.deltaTime);
            te.color = tc;
        }
    }
    public virtual void clear() {
        can.enabled = true;
        // Invoke looks up a by name, so renaming a breaks the scene load.
        Invoke("a", 7);
    }
    public virtual void a() {
        Application.LoadLevel("title");
    }
    public virtual void Main() {
    }
}
