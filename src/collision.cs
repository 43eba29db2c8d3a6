using UnityEngine;

public class collision : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// One for one: an Enemy contact removes both objects.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Enemy") //check object tag
        {
            Destroy(col.gameObject); //destroy the object that player arrived
            Destroy(gameObject);
        }
    }
}
