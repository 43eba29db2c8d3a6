/*
 * Spawns the rninja prefab at a random x level with this spawner, first after 45 s, then on a
 * delay that ChangeDelay shortens over time.
 */
using UnityEngine;

public class RedNinjaSpawnPosition : MonoBehaviour {
    public GameObject rninja;

    public float maxPos = 2.2f;

    float delayTimer = 45f;
    float timer;

	// Use this for initialization
	void Start () {
        timer = delayTimer;
        InvokeRepeating("ChangeDelay", 45f, 55f);
    }
	
	// Update is called once per frame
	void FixedUpdate () {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            Vector3 spawnPos = new Vector3(Random.Range(-2.5f, 2.5f), transform.position.y, transform.position.z);

            Instantiate(rninja, spawnPos, transform.rotation);
            timer = delayTimer;
        }

    }
    void ChangeDelay()
    {
        // At 45 s the untouched 45 becomes 17 and the range test trims it to 16.9 at once; each
        // call 55 s later cuts another 0.1 until it is no longer above 7.
        if (delayTimer == 45f)
        {
            delayTimer = 17f;
        }
        if (delayTimer <= 17f && delayTimer > 7f)
        {
            delayTimer -= 0.1f;
        }
    }
}
