/*
 * Fits the attached camera to the screen using a reference width of 480. It computes height = 480
 * × screen height / width and divides that by 200 in Awake or by 160 in Update. Below 5 it sets a
 * field of view that keeps the horizontal angle at fixedHorizontalFOV. Otherwise it sets
 * orthographicSize to the size.
 */
using UnityEngine;
public class fixcam : MonoBehaviour
{
    public float fixedHorizontalFOV = 60f;
    public float screenWidth = 480f;
    private Camera cam;
    private Camera camera;
    float size;
    float ratio;
    float screenHeight;

    void Awake()
    {
        camera = GetComponent<Camera>();
        ratio = (float)Screen.height / Screen.width;
        screenHeight = screenWidth * ratio;
        size = screenHeight / 200f;

        if (size < 5f)
        {
            // Converts the horizontal angle to a vertical one: 2·atan(tan(h/2)/aspect). For 60° at
            // aspect 1.778 this gives about 36°.
            GetComponent<Camera>().fieldOfView = 2.0f * Mathf.Atan(Mathf.Tan(fixedHorizontalFOV * Mathf.Deg2Rad * 0.5f) / GetComponent<Camera>().aspect) * Mathf.Rad2Deg;
        }
        else
        {
            camera.orthographicSize = size;
        }
    }
    /// <summary>
    /// Runs every frame, so a change in screen size or orientation is picked up.
    /// </summary>
    void Update()
    {
        camera = GetComponent<Camera>();
        ratio = (float)Screen.height / Screen.width;
        screenHeight = screenWidth * ratio;
        // Example: a 1080×1920 screen gives 853.3 / 160 = 5.33, which becomes orthographicSize. A
        // 1920×1080 screen gives 270 / 160 = 1.69, so the field-of-view branch runs.
        size = screenHeight / 160f;

        if (size < 5f)
        {
            GetComponent<Camera>().fieldOfView = 2.0f * Mathf.Atan(Mathf.Tan(fixedHorizontalFOV * Mathf.Deg2Rad * 0.5f) / GetComponent<Camera>().aspect) * Mathf.Rad2Deg;
        }
        else
        {
            camera.orthographicSize = size;
        }

    }
}
