using UnityEngine;

public class sdeplacement7 : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        // Moves 0.15 units left every physics step.
        transform.position = new Vector2(transform.position.x - 0.15f, transform.position.y);

    }
}
