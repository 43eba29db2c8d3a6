/*
 * Every delayTimer seconds of fixed-step time, spawns six sakura prefabs at this spawner's x, each
 * at its own random height.
 */
using UnityEngine;

public class sakuraSpawner : MonoBehaviour
{
    public GameObject sakura;

    float delayTimer = 0.2F ;
    float timer;
    float posXrandom;
    // Use this for initialization
    void Start()
    {
        timer = delayTimer;
        InvokeRepeating("ChangeDelay", 150f, 60f);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // In FixedUpdate, Time.deltaTime returns the fixed step, so at the 0.02 s default a 0.2 s
        // delay fires about every 10 steps, roughly 30 objects per second.
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            // Each y comes from its own Random.Range call between -2.2 and -8.4, so the six land
            // at independent heights rather than in a fixed pattern.
            Vector3 spawnPos = new Vector3(transform.position.x, Random.Range(-2.2f,-8.4f), transform.position.z);
            Vector3 spawnPos1 = new Vector3(transform.position.x, Random.Range(-2.2f, -8.4f), transform.position.z);
            Vector3 spawnPos2 = new Vector3(transform.position.x, Random.Range(-2.2f, -8.4f), transform.position.z);
            Vector3 spawnPos3 = new Vector3(transform.position.x, Random.Range(-2.2f, -8.4f), transform.position.z);
            Vector3 spawnPos4 = new Vector3(transform.position.x, Random.Range(-2.2f, -8.4f), transform.position.z);
            Vector3 spawnPos5 = new Vector3(transform.position.x, Random.Range(-2.2f, -8.4f), transform.position.z);


            Instantiate(sakura, spawnPos, transform.rotation);
            Instantiate(sakura, spawnPos1, transform.rotation);
            Instantiate(sakura, spawnPos2, transform.rotation);
            Instantiate(sakura, spawnPos3, transform.rotation);
            Instantiate(sakura, spawnPos4, transform.rotation);
            Instantiate(sakura, spawnPos5, transform.rotation);

            timer = delayTimer;
        }

    }
    void ChangeDelay()
    {
        if (delayTimer == 100f)
        {
            delayTimer = 17f;
        }
        if (delayTimer <= 17f && delayTimer > 7f)
        {
            delayTimer -= 0.1f;
        }
    }
}
