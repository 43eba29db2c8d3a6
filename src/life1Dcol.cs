/*
 * Destroys this object and whatever hit it when the other is tagged "Enemy" or "Kenemy", leaving
 * the matching effect at the other's x on this object's row; unlike life1col, it spawns no
 * replacement.
 */
using UnityEngine;

public class life1Dcol : MonoBehaviour
{
    public GameObject explosion;
    public GameObject kunaiexplosion;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            Destroy(col.gameObject);
            Destroy(this.gameObject);

            // Destroy is deferred to the end of the frame, so both transforms are still readable
            // here.
            Vector3 spawnPos = new Vector3(col.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z);

            Instantiate(explosion, spawnPos, transform.rotation);

        }
        if (col.gameObject.tag == "Kenemy")
        {
            Destroy(col.gameObject);
            Destroy(this.gameObject);

            Vector3 spawnPos = new Vector3(col.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z);

            Instantiate(kunaiexplosion, spawnPos, transform.rotation);

        }

    }
}
