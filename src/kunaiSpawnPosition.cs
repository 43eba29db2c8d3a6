/*
 * Spawns the kunai prefab at this object's position, first after delayTimer seconds, then after a
 * fresh random interval of 1.5 to 2.5 s each time.
 */
using UnityEngine;

public class kunaiSpawnPosition : MonoBehaviour {
    public GameObject kunai;

    public float delayTimer = 2.5f ;
    float timer;

	// Use this for initialization
	void Start () {
        timer = delayTimer;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            Vector3 spawnPos = new Vector3(transform.position.x, transform.position.y, transform.position.z);

            Instantiate(kunai, spawnPos, transform.rotation);
            timer = Random.Range(1.5f,2.5f);
        }

    }
}
