/*
 * Drifts the object up and to the right each physics step, 0.1 in x and 0.065 in y, and destroys
 * it once it leaves the box from -5 to 5 in x and -13 to 1 in y.
 */
using UnityEngine;

public class sakura : MonoBehaviour {
   float horizontal = 0.1f;
    float vertical = 0.065f;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        if(transform.position.x < -5 || transform.position.x > 5)
            Destroy(gameObject);
        if(transform.position.y >= 1 || transform.position.y <= -13)
            Destroy(gameObject);
        transform.position = new Vector2(transform.position.x + horizontal, transform.position.y + vertical);
	}
}
