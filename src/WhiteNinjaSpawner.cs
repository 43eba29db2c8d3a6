/*
 * Spawns ninja prefabs on a countdown whose length shrinks over time. FixedUpdate counts the timer
 * down and spawns a ninja when it runs out. ChangeDelay shortens the delay that the timer is reset
 * to.
 */
using UnityEngine;

public class WhiteNinjaSpawner : MonoBehaviour
{
    public GameObject ninja;
    public float maxPos = 2.2f;
    float delayTimer = 60f;
    float timer;

    void Start()
    {
        timer = delayTimer;
        // ChangeDelay first runs 60 seconds in, then every 40 seconds.
        InvokeRepeating("ChangeDelay", 60f, 40f);
    }

    void FixedUpdate()
    {
        timer -= Time.deltaTime;
        if(timer <= 0)
        {
        // x is random within ±2.5, and y is 3.2 units below the spawner.
        Vector3 temp = new Vector3(Random.Range(-2.5f, 2.5f), transform.position.y-3.2f, transform.position.z);
        Instantiate(ninja, temp, transform.rotation);
        timer = delayTimer;   
        }
        


    }

    void ChangeDelay()
    {
        // On the first call, 60 becomes 15.5. The next check passes in the same call, so the delay
        // is already 15.4. Each later call removes 0.1 until the delay drops to about 8.5.
        if(delayTimer == 60f)
        {
                delayTimer = 15.5f;
        }
        if(delayTimer <= 15.5f && delayTimer >8.5f)
        {
            delayTimer -= 0.1f;
        }
    }
}
