using UnityEngine;

public class NinjaDestroyer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter2D( Collision2D col )
    {
        // Only the "Enemy" tag is removed here; other tags are left alone.
        if ( col.gameObject.tag == "Enemy")
        {
            Destroy( col.gameObject);
        }
    }
}
