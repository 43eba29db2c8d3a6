using UnityEngine;

/// <summary>
/// An "Enemy" hit destroys both objects and leaves an explosion; a "Kenemy" hit destroys both, puts
/// the life3D prefab in this object's place, and leaves the kunai effect.
/// </summary>
public class life3col : MonoBehaviour
{
    public GameObject life3D;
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

            // The replacement copies this object's position and rotation, so it takes the top slot
            // lifeSpawner placed this object in.
            Vector3 spawnPos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            Instantiate(life3D, spawnPos, transform.rotation);


            Vector3 spawnPos1 = new Vector3(col.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            Instantiate(kunaiexplosion, spawnPos1, transform.rotation);

        }

    }
}
