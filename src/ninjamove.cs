using UnityEngine;

public class ninjamove : MonoBehaviour
{
    private Vector2 ninjaSpeed;
    float speed = 0.05f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Moves 0.05 units down per physics step.
        transform.position = new Vector2(transform.position.x, transform.position.y - speed);
    }
}
