/*
 * Drives a full-screen panel fade. Fadein and FadeinEXIT start the panel near transparent and hide
 * the item image and button, after which Update raises alpha each frame. Fadeout shows the item
 * controls and makes the panel opaque black, and Update then lowers alpha at half speed, disabling
 * the panel once alpha reaches 0.1 or below. The fadingIn flag set by these calls is the only
 * state Update reads.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public partial class fade : MonoBehaviour {
    private bool fadingIn;
    public Image fadepanel;
    public Image itemimage;
    public Button itembutton;
    public fade() {
    }
    public virtual void Update() {
        if (fadingIn) {
            Color c = fadepanel.color;
            c.a = fadepanel.color.a + Time.deltaTime;
            fadepanel.color = c;
        }
        else
        {
            Color c = fadepanel.color;
            c.a = fadepanel.color.a - (0.5f * Time.deltaTime);
            fadepanel.color = c;
            // Starting from alpha 1, the panel takes about 1.8 seconds to reach 0.1.
            if (! (fadepanel.color.a > 0.1f))
                fadepanel.enabled = false;
        }
    }
    public virtual void Fadein() {
        fadingIn = true;
        fadepanel.enabled = true;
        Color c = fadepanel.color;
        c.a = 0;
        fadepanel.color = c;
        itemimage.enabled = false;
        itembutton.enabled = false;
    }
    public virtual void FadeinEXIT() {
        fadingIn = true;
        fadepanel.enabled = true;
        Color c = fadepanel.color;
        c.a = 0.1f;
        c.r = 255;
        c.g = 255;
        c.b = 255;
        fadepanel.color = c;
        itemimage.enabled = false;
        itembutton.enabled = false;
    }
    public virtual void Fadeout() {
        fadingIn = false;
        fadepanel.enabled = true;
        fadepanel.color = Color.black;
        itemimage.enabled = true;
        itembutton.enabled = true;
        Color c = fadepanel.color;
        c.r = 0;
        c.g = 0;
        c.b = 0;
        fadepanel.color = c;
    }
    public virtual void Main() {
    }
}
