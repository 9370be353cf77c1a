/*
 * Draws a full-screen texture tinted with a color that fades from startColor to endColor over
 * duration seconds. Its GameObject is destroyed one second after the fade ends.
 */
using UnityEngine;

public class Blood_Splatter : MonoBehaviour
{

    public Texture2D bloodTexture;
    public Color startColor = new Color(1f, 1f, 1f, 1f);
    public Color endColor = new Color(1f, 1f, 1f, 0f);
    public float duration = 1f;

    private float t;

    internal Color currentColor;

    void Start()
    {
        t = Time.time;

        currentColor = startColor;

        Destroy(gameObject, duration + 1f);
    }

    void OnGUI()
    {

        // A lower depth draws on top of GUI drawn with a higher depth.
        GUI.depth = -1;
        GUI.color = currentColor;

        // Texture2D텍스쳐 타입 bloodTexture 를 현재 남아 있는 GUI.color 값으로 표시 합니다.
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bloodTexture);

    }

    void Update()
    {

        // Lerp clamps its factor to 0..1, so the color holds at endColor after duration. Halfway
        // through, the default alpha is 0.5.
        currentColor = Color.Lerp(startColor, endColor, (Time.time - t) / duration);

    }
}
