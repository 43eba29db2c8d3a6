/*
 * Spawns the ninja prefab on a fixed-step countdown at a random x two units below this spawner,
 * and ChangeDelay shortens that countdown over time.
 */
using UnityEngine;

public class NinjaSpawner : MonoBehaviour {
    public GameObject ninja;

    public float maxPos = 2.2f;

    float delayTimer = 1.4f ;
    float timer;

	// Use this for initialization
	void Start () {
        timer = delayTimer;
        InvokeRepeating("ChangeDelay", 20f, 40f);
    }
	
	// Update is called once per frame
	void FixedUpdate () {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            Vector3 spawnPos = new Vector3(Random.Range(-2.5f, 2.5f), transform.position.y - 2, transform.position.z);

            Instantiate(ninja, spawnPos, transform.rotation);
            timer = delayTimer;
        }

    }
    void ChangeDelay()
    {
        // Each call trims 0.1 s while the delay lies in (0.6, 1.4], so spawning speeds up from 1.4
        // s toward about 0.6 s; the first call comes at 20 s, then every 40 s.
        if (delayTimer <= 1.4f && delayTimer > 0.6f)
        {
            delayTimer -= 0.1f;
        }
    }
}
