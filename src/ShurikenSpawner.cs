/*
 * Places one shuriken prefab at the spawner's position and rotation when the scene starts. After
 * that, it places another one on every physics step in which no object tagged Player exists.
 */
using UnityEngine;

public class ShurikenSpawner : MonoBehaviour
{
    public GameObject shuriken;
    public uiManager ui;
    public Vector3 shurikenPos;

    void Start()
    {
        Vector3 temp = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        Instantiate(shuriken, temp, transform.rotation);
    }

    void FixedUpdate()
    {
        // This search runs every physics step, so a shuriken is created on each step for as long
        // as the search finds no Player.
        if(GameObject.FindGameObjectWithTag("Player")==null)
        {
            Vector3 temp = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            Instantiate(shuriken, temp, transform.rotation);
        }
    }
}
