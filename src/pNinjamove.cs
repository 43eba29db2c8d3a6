/*
 * Moves the object down 0.04 per physics step while it zigzags 0.1 sideways, bouncing between x =
 * -2.5 and 2.5.
 */
using UnityEngine;

public class pNinjamove : MonoBehaviour
{
    float horizontal;
    private Vector2 ninjaSpeed;
    float speed = 0.04f;



    // Use this for initialization
    void Start()
    {

        // Starts moving away from the centre: spawned at x = 1.0 it heads right, reaches 2.5 after
        // about 15 steps, then turns back.
        if(transform.position.x >= 0)
        {
            horizontal = 0.1f;
        }
        if (transform.position.x < 0)
        {
            horizontal = -0.1f;
        }


    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (transform.position.x >= 2.5)
            horizontal = -0.1f;
        if (transform.position.x <= -2.5)
            horizontal = 0.1f;
            transform.position = new Vector2(transform.position.x + horizontal , transform.position.y - speed);

    }
}
