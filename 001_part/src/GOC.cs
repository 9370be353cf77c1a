/*
 * While the fade panel is enabled, raises the panel's and the text's alpha each frame and plays
 * the audio; the stop flag keeps the sound from restarting on later frames.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public partial class GOC : MonoBehaviour {
    public Image fadepanel;
    public Text te;
    public AudioSource audi;
    private bool stop;
    public GOC() {
    }
    public virtual void Update() {
        if (fadepanel.enabled) {
            Color fc = fadepanel.color;
            // Clamping before adding caps the panel near 0.4 plus one frame's step, so it never
            // turns fully opaque.
            fc.a = Mathf.Clamp(fadepanel.color.a, 0, 0.4f);
            fc.a += Time.deltaTime;
            fadepanel.color = fc;
            te.enabled = true;
            Color tc = te.color;
            tc.a = (te.color.a + Time.deltaTime);
            te.color = tc;
            if (! stop) {
                audi.Play();
                stop = true;
            }
        }
    }
    public virtual void Main() {
    }
}
