/*
 * Handles a hit on this object: an "Enemy" destroys both and leaves an explosion, while a "Kenemy"
 * destroys both but puts the life1D prefab in this object's place and leaves the kunai effect.
 */
using UnityEngine;

public class life1col : MonoBehaviour
{
    public GameObject life1D;
    public GameObject explosion;
    public GameObject kunaiexplosion;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            Destroy(col.gameObject);
            Destroy(this.gameObject);

            Vector3 spawnPos = new Vector3(col.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z);

            Instantiate(explosion, spawnPos, transform.rotation);

        }
        if (col.gameObject.tag == "Kenemy")
        {
            Destroy(col.gameObject);
            Destroy(this.gameObject);

            Vector3 spawnPos = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            // The replacement takes this object's exact position and rotation; lifeSpawner reports
            // game over only once no object tagged "life1" or "life1D" remains.
            Instantiate(life1D, spawnPos, transform.rotation);


            Vector3 spawnPos1 = new Vector3(col.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            Instantiate(kunaiexplosion, spawnPos1, transform.rotation);

        }

    }
}
