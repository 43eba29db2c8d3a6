/*
 * Moves the object 0.06 units down and 0.1 units sideways each physics step. It starts heading
 * toward its own side of x = 0 and bounces between x = -2.5 and 2.5.
 */
using UnityEngine;

public class HpurpleMove : MonoBehaviour
{
    private float horizontal;
    private float speed = 0.06f;

    private Vector2 ninjaSpeed;

    void Start()
    {
      if(transform.position.x >= 0f)
       horizontal = 0.1f;
      if(transform.position.x < 0f)
       horizontal = -0.1f;
    }


    void FixedUpdate()
    {
        // Direction flips before the move, so x can pass a bound by up to 0.1 units once.
        if(transform.position.x >= 2.5f)
        horizontal = -0.1f;
        if(transform.position.x <= -2.5f)
        horizontal = 0.1f;

        transform.position = new Vector2(transform.position.x + horizontal, transform.position.y - speed);       
    }
}
