/*
 * Slides the object sideways 0.04 per physics step and descends only at the walls: each time x
 * passes 2.5 or -2.5 it turns back and drops 0.4.
 */
using UnityEngine;

public class rNinjaMove : MonoBehaviour
{
    float horizontal;
    private Vector2 ninjaSpeed;
    float speed = 0.4f;

    // Use this for initialization
    void Start()
    {
        if (transform.position.x >= 0)
        {
            horizontal = 0.04f;
        }
        if (transform.position.x < 0)
        {
            horizontal = -0.04f;
        }
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        

            transform.position = new Vector2(transform.position.x + horizontal, transform.position.y);

        // The wall step also moves one extra 0.04 inward as it drops; from x = 1.0 heading right,
        // 38 steps reach 2.5 before the first drop.
        if (transform.position.x >= 2.5)
        {
            horizontal = -0.04f;
            transform.position = new Vector2(transform.position.x + horizontal ,transform.position.y - speed);
        }
            if (transform.position.x <= -2.5)
        {
            horizontal = 0.04f;
            transform.position = new Vector2(transform.position.x + horizontal, transform.position.y - speed);
        }
       
    }
}
