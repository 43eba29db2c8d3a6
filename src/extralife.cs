/*
 * A pickup that adds a life icon when hit by an object tagged Player or bonuskill, then destroys
 * both itself and the other object.
 */
using UnityEngine;

public class extralife : MonoBehaviour
{
    public GameObject life3;
    public GameObject life2;
    
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player" || col.gameObject.tag == "bonuskill") //check object tag
        {

            // Nothing is added while a third life (life3 or life3D) exists. If there is no second
            // life, life2 goes at y = -9.25. Otherwise life3 goes at y = -8.9.
            if (GameObject.FindGameObjectWithTag("life3") == null && GameObject.FindGameObjectWithTag("life3D") == null)
            {
                if (GameObject.FindGameObjectWithTag("life2") == null && GameObject.FindGameObjectWithTag("life2D") == null)
                {
                    Vector3 v3 = new Vector3(0f, -9.25f, transform.position.z);
                    Instantiate(life2, v3, transform.rotation);
                } 
                else
                {
                    Vector3 v3 = new Vector3(0f, -8.9f, transform.position.z);
                    Instantiate(life3, v3, transform.rotation);
                }
            }

            // The pickup and the object that hit it are destroyed even when no life was added.
            Destroy(gameObject);
            Destroy(col.gameObject);
        }
    }
}
