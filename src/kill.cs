/*
 * Removes a thrown object once it leaves the play area, and on hitting an enemy destroys both and
 * leaves an explosion where the enemy stood.
 */
using UnityEngine;

public class kill : MonoBehaviour {
    public GameObject explosion;
    public GameObject kunaiexplosion;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        // The object survives only while -5 <= x <= 5 and -13 < y < 1; outside that box it is
        // destroyed.
        if(transform.position.x < -5 || transform.position.x > 5)
            Destroy(gameObject);
        if(transform.position.y >= 1 || transform.position.y <= -13)
            Destroy(gameObject);
	}
    void OnCollisionEnter2D( Collision2D col )
    {
        if ( col.gameObject.tag == "Enemy")
        {
            Destroy( col.gameObject);
            Destroy(gameObject);

            // Destroy takes effect after the current frame, so the enemy's position can still be
            // read here after both Destroy calls.
            Vector3 spawnPos = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, col.gameObject.transform.position.z);

            Instantiate(explosion, spawnPos, transform.rotation);

        }
        if (col.gameObject.tag == "Kenemy")
        {
            Destroy(col.gameObject);
            Destroy(gameObject);

            Vector3 spawnPos = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, col.gameObject.transform.position.z);

            Instantiate(kunaiexplosion, spawnPos, transform.rotation);

        }

        // A "Wenemy" hit destroys only this object; the other stays and no effect is spawned.
        if (col.gameObject.tag == "Wenemy")
        {
            Destroy(gameObject);

        }
       
    }
}
