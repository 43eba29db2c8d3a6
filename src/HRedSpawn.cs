/*
 * Spawns rninja at a random x in [-2.5, 2.5] at this object's height each time a delayTimer
 * countdown runs out. ChangeDelay starts at 15 seconds and repeats every 15.
 */
using UnityEngine;

public class HRedSpawn : MonoBehaviour
{
    public GameObject rninja;
    public float maxPos = 2.2f;

    private float delayTimer = 15f;
    private float timer;

    void Start()
    {
        timer = delayTimer;
        InvokeRepeating("ChangeDelay", 15f, 15f);
    }

    void FixedUpdate()
    {
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {

            Vector3 v3 = new Vector3(Random.Range(-2.5f, 2.5f), transform.position.y, transform.position.z);

            Instantiate(rninja, v3, transform.rotation);
            timer = delayTimer;
        }
    }

    /// <summary>
    /// The first call takes 15 to 14 and then 13.9 in the same call. Later calls subtract 0.1 while
    /// the value is above 6, so the interval settles near 6.
    /// </summary>
    void ChangeDelay()
    {
        if(delayTimer == 15f)
        delayTimer = 14f;
        if(delayTimer <= 14f && delayTimer > 6f)
        delayTimer -= 0.1f;
    }
}
