/*
 * Spawns one shuriken at this object's position on start. After that it spawns another on each
 * physics step in which no object tagged Player exists but one tagged limit does.
 */
using UnityEngine;

public class HShurikenSpawner : MonoBehaviour
{
    public GameObject shuriken;

    public uiManager ui;

    public Vector3 shurikenPos;

    // Start is called before the first frame update
    void Start()
    {
        Vector3 v3 = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        Instantiate(shuriken, v3, transform.rotation);
    }

    void FixedUpdate()
    {
        // Both lookups run every physics step, so a shuriken is created on every step for as long
        // as this condition holds.
        if (GameObject.FindGameObjectWithTag("Player") == null && GameObject.FindGameObjectWithTag("limit") != null)
        {
            Vector3 v3 = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            Instantiate(shuriken, v3, transform.rotation);
        }
    }
}
