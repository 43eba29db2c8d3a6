/*
 * Moves the object 0.07 units sideways each physics step. Once x reaches 2.7 or -2.7, it reverses
 * direction and drops 0.4 units, so it zigzags downward.
 */
using UnityEngine;

public class BlueNinjaMove : MonoBehaviour
{
    private float horizontal = 0.07f;
    private float speed = 0.4f;

    void Start()
    {
    }

    void FixedUpdate()
    {
        transform.position = new Vector2(transform.position.x + horizontal, transform.position.y);

        // The turn also steps back inward, so the check stops firing on the next step. For
        // example, x = 2.73 becomes 2.66.
        if (transform.position.x >= 2.7f)
        {
            horizontal = -0.07f;
            transform.position = new Vector2(transform.position.x + horizontal, transform.position.y - speed);

        }
        if (transform.position.x <= -2.7f)
        {
            horizontal = 0.07f;
            transform.position = new Vector2(transform.position.x + horizontal, transform.position.y - speed);

        }
    }
}
