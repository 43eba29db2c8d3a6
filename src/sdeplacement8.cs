/*
 * Moves its object 0.15 units left and up on each physics step. Because a Vector2 is assigned, z
 * resets to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class sdeplacement8 : MonoBehaviour
{

    void Start()
    {

    }

    void FixedUpdate()
    {
        transform.position = new Vector2(transform.position.x - 0.15f, transform.position.y + 0.15f);

    }
}
