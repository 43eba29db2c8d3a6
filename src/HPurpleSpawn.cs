/*
 * Spawns pninja at a random x in [-2.5, 2.5], 2 units below this object, each time a delayTimer
 * countdown runs out. ChangeDelay starts at 10 seconds and repeats every 8 to shorten the
 * interval.
 */
using UnityEngine;

public class HPurpleSpawn : MonoBehaviour
{
    public GameObject pninja;
    public float maxPos = 2.2f;

    private float delayTimer = 10f;
    
    private float timer;

    void Start()
    {
        timer = delayTimer;
        InvokeRepeating("ChangeDelay", 10f, 8f);
    }

    void FixedUpdate()
    {
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {

            Vector3 v3 = new Vector3(Random.Range(-2.5f, 2.5f), transform.position.y - 2f, transform.position.z);

            Instantiate(pninja, v3, transform.rotation);
            timer = delayTimer;
        }
    }
    
    /// <summary>
    /// The first call sets 10 to 6.5 and then 6.4 in the same call. Later calls subtract 0.1 while
    /// the value is above 4.5. A new value only applies after the next spawn resets the timer.
    /// </summary>
    void ChangeDelay()
    {
        if(delayTimer == 10f)
        delayTimer = 6.5f;
        if(delayTimer <= 7.5f && delayTimer > 4.5f)
        delayTimer -= 0.1f;
    }
}
