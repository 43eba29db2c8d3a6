/*
 * Destroys this object when it leaves x in [-5, 5] or y in (-13, 1). On contact it destroys Enemy
 * or Kenemy objects and spawns the matching explosion where they were. Touching a Wenemy destroys
 * this object instead.
 */
using UnityEngine;

public class bkills : MonoBehaviour
{
    public GameObject explosion;
    public GameObject kunaiexplosion;
    
    void Start()
    {
    }

    void FixedUpdate()
    {

        //out of screen
        if (transform.position.x < -5f || transform.position.x > 5f)
        {
            Destroy(gameObject);
        }
        else if (transform.position.y < 1f && transform.position.y > -13f)
        { }
        else { Destroy(gameObject); }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Enemy")
        { 
            Destroy(col.gameObject);

            // Destroy is deferred to the end of the frame, so the destroyed object's transform can
            // still be read here.
            Vector3 v3 = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, col.gameObject.transform.position.z);
            Instantiate(explosion, v3, transform.rotation);
        }

        if (col.gameObject.tag == "Kenemy")
        {
            Destroy(col.gameObject);

            Vector3 v3 = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, col.gameObject.transform.position.z);
            Instantiate(kunaiexplosion, v3, transform.rotation);
        }

        if (col.gameObject.tag == "Wenemy")
        {
            Destroy(gameObject);
        }

        
    }
}
