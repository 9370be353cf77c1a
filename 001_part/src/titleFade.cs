/*
 * Fades a title overlay out on start and back in on request. Start sets off so Update lowers
 * alpha, and A clears off and hides the image. Fade sets on, starts alpha at 0.2 and raises it
 * each frame.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public partial class titlefade : MonoBehaviour {
    private bool off;
    private bool on;
    public Image fade;
    public titlefade() {
    }
    public virtual void Start() {
        off = true;
    }
    public virtual void Update() {
        if (off) {
            Color c = fade.color;
            c.a = fade.color.a - Time.deltaTime;
            fade.color = c;
            // This is scheduled again on every frame while off holds, so A first runs one second
            // after Start.
            Invoke("A", 1);
        }
        if (on) {
            Color c = fade.color;
            c.a = fade.color.a + Time.deltaTime;
            fade.color = c;
        }
    }
    public virtual void Fade() {
        on = true;
        Color c = fade.color;
        c.a = 0.2f;
        fade.color = c;
        fade.enabled = true;
    }
    public virtual void A() {
        off = false;
        fade.enabled = false;
    }
    public virtual void Main() {
    }
}
