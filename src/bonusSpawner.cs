/*
 * Counts down each physics step and drops a bonus at a random x in [-2.65, 2.65] and y in [-8.36,
 * -1.3].
 */
using UnityEngine;

public class bonusSpawner : MonoBehaviour
{
    public GameObject burger;
    public GameObject bomb;
    private float delayTimer = 50f;
    private float timer;
    // Start is called before the first frame update
    void Start()
    {
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        // timer starts at 0, so the first bonus appears on the first physics step. After that one
        // appears every 50 seconds.
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {
            // A burger is dropped only while no object tagged life3 or life3D exists. Otherwise a
            // bomb is dropped.
            if(GameObject.FindGameObjectWithTag("life3") == null && GameObject.FindGameObjectWithTag("life3D") == null)
            {
                Vector3 v3 = new Vector3(Random.Range(-2.65f, 2.65f), Random.Range(-8.36f, -1.3f), transform.position.z);
                Instantiate(burger, v3, transform.rotation);
            }
            else 
            {
                Vector3 v3 = new Vector3(Random.Range(-2.65f, 2.65f), Random.Range(-8.36f, -1.3f), transform.position.z);
                Instantiate(bomb, v3, transform.rotation);
            }
            timer = delayTimer;
        }
    }}
