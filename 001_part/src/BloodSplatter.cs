/*
 * Paints a full-screen texture whose tint fades from startColor to endColor over duration seconds.
 * Start records the time that Update measures from, and the object destroys itself one second
 * after the fade ends.
 */
using UnityEngine;
[System.Serializable]
public partial class BloodSplatter : MonoBehaviour {
    public Texture2D bloodTexture;
    public Color startColor;
    public Color endColor;
    public float duration;
    private float t;
    internal Color currentColor;
    public BloodSplatter() {
        startColor = new Color(1, 1, 1, 1);
        endColor = new Color(1, 1, 1, 0);
        duration = 1.0f;
    }
    public virtual void Start () {
        t = Time.time;
        currentColor = startColor;
        Destroy(gameObject, duration + 1);
    }
    public virtual void OnGUI()
    {
        GUI.depth = -1;
        GUI.color = currentColor;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bloodTexture);
    }
    public virtual void Update() {
        // Lerp clamps the fraction to 0–1, so the color holds at endColor afterwards; with the
        // defaults, half a second in gives alpha 0.5.
        currentColor = Color.Lerp(startColor, endColor, (Time.time - t) / duration);
    }
    public virtual void Main() {
    }
}
