/*
 * Enlarges the orthographic view on screens taller than the base aspect, so the base width stays
 * visible. A 1080×1920 screen gives (1920/1080)/0.75 ≈ 2.37, which makes the size ≈ 11.85, while
 * wider screens keep size 5.
 */
using UnityEngine;

public class fix_camera : MonoBehaviour
{
    public Camera camera;
    public float baseWidth = 1024;
    public float baseHeight = 768;
    public float baseOrthographicSize = 5;

    void Awake()
    {
        float scaleheight = ((float)Screen.height / Screen.width) / (baseHeight / baseWidth);
        float scalesize = scaleheight * baseOrthographicSize;
        camera.orthographicSize = Mathf.Max(scalesize, baseOrthographicSize);
    }



}
