using UnityEngine;

public class sdeplacement6 : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        // Moves 0.15 left and 0.15 down, about 0.21 units per step.
        transform.position = new Vector2(transform.position.x - 0.15f, transform.position.y - 0.15f);

    }
}
