/*
 * Spawns the pninja prefab at a random x two units below this spawner, first after 30 s, then on a
 * delay that ChangeDelay lowers step by step.
 */
using UnityEngine;

public class PurpleNinjaSpawner : MonoBehaviour
{
    public GameObject pninja;

    public float maxPos = 2.2f;

    float delayTimer = 30f;
    float timer;

	// Use this for initialization
	void Start () {
        timer = delayTimer;
        InvokeRepeating("ChangeDelay", 30f, 25f);
    }
	
	// Update is called once per frame
	void FixedUpdate () {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            Vector3 spawnPos = new Vector3(Random.Range(-2.5f, 2.5f), transform.position.y - 2, transform.position.z);

            Instantiate(pninja, spawnPos, transform.rotation);
            timer = delayTimer;
        }

    }
    void ChangeDelay()
    {
        // The first call, at 30 s, finds the untouched 30 and drops it to 9.5; the range test then
        // trims it to 9.4 in the same call, and each later call cuts 0.1 until it is no longer
        // above 4.5.
        if(delayTimer == 30f)
        {
            delayTimer = 9.5f;
        }
        if (delayTimer <= 9.5f && delayTimer > 4.5f)
        {
            delayTimer -= 0.1f;
        }
    }
}
