/*
 * Fits the camera viewport to a fixed aspect ratio, 4:3 by default, once in Awake. It adds bars at
 * the top and bottom or at the left and right.
 */
using UnityEngine;

public class AspectUtility : MonoBehaviour {

    public float m_x_aspect = 4.0f;
    public float m_y_aspect = 3.0f;

    void Awake()
    {
        Camera camera = GetComponent<Camera>();
        Rect rect = calcAspect(m_x_aspect, m_y_aspect);
        camera.rect = rect;
    }

    public Rect calcAspect(float width, float height)
    {
        float target_aspect = width / height;

        float window_aspect = (float)Screen.width / Screen.height;
        float scale = window_aspect / target_aspect;
        Rect rect = new Rect(0f, 0f, 1f, 1f);
        // Narrower window: full width, reduced height, centered vertically. Example: a 4:3 target
        // in a 1:1 window gives scale 0.75, height 0.75 and y 0.125.
        if (1.0f > scale)
        {
            rect.x = 0;
            rect.y = (1.0f - scale) / 2.0f;
            rect.width = 1.0f;
            rect.height = scale;
        }
        else
        {
            // Wider window: full height and width 1/scale. Example: a 16:9 window gives scale
            // 1.333, width 0.75 and x 0.125.
            float scalewidth = 1.0f / scale;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;
            rect.width = scalewidth;
            rect.height = 1.0f;
        }
        return rect;
    }
}
