/*
 * A pickup whose behaviour lives entirely in its collision callback. When hit by an object tagged
 * Player or bonuskill, it creates eight shuriken prefabs and an explosion at its own position. It
 * then destroys both itself and the other object.
 */
using UnityEngine;

public class chaos : MonoBehaviour
{
    /// <summary>
    /// Each of the eight shuriken slots and the explosion slot is instantiated once per trigger. An
    /// unassigned slot makes Instantiate throw.
    /// </summary>
    public GameObject explosion;
    public GameObject shuriken1;
    public GameObject shuriken2;
    public GameObject shuriken3;
    public GameObject shuriken4;
    public GameObject shuriken5;
    public GameObject shuriken6;
    public GameObject shuriken7;
    public GameObject shuriken8;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void FixedUpdate()
    {
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player" || col.gameObject.tag == "bonuskill") //check object tag
        {
            // All nine objects get this position and this object's rotation, so any spread between
            // the shurikens must come from the prefabs themselves.
            Vector3 v3 = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
            Instantiate(shuriken1, v3, transform.rotation);
            Instantiate(shuriken2, v3, transform.rotation);
            Instantiate(shuriken3, v3, transform.rotation);
            Instantiate(shuriken4, v3, transform.rotation);
            Instantiate(shuriken5, v3, transform.rotation);
            Instantiate(shuriken6, v3, transform.rotation);
            Instantiate(shuriken7, v3, transform.rotation);
            Instantiate(shuriken8, v3, transform.rotation);

            Instantiate(explosion, v3, transform.rotation);
            // Destruction is deferred to the end of the frame, so the spawns above still read a
            // valid transform.
            Destroy(gameObject);
            Destroy(col.gameObject); //destroy the object that player arrived
        } 
    }
}
