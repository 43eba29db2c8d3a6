using UnityEngine;

public class kunailaunch : MonoBehaviour {
    private Vector2 ninjaSpeed;
    float speed = 0.09f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Moves 0.09 units down per physics step, with no time scaling.
        transform.position = new Vector2(transform.position.x, transform.position.y - speed);
    }
}
