using UnityEngine;

public class sdeplacement5 : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        // Moves 0.15 units down every physics step.
        transform.position = new Vector2(transform.position.x, transform.position.y - 0.15f);

    }
}
