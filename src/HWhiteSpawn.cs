/*
 * Spawns the ninja prefab at a random x in [-2.5, 2.5], 3.2 units below this object, each time a
 * delayTimer countdown runs out. ChangeDelay starts at 20 seconds and repeats every 25.
 */
using UnityEngine;

public class HWhiteSpawn : MonoBehaviour
{
    public GameObject ninja;
    public float maxPos = 2.2f;

    private float delayTimer = 20f;
    private float timer;

    void Start()
    {
        timer = delayTimer;
        InvokeRepeating("ChangeDelay", 20f, 25f);
    }

    void FixedUpdate()
    {
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {

            Vector3 v3 = new Vector3(Random.Range(-2.5f, 2.5f), transform.position.y - 3.2f, transform.position.z);

            Instantiate(ninja, v3, transform.rotation);
            timer = delayTimer;
        }
    }

    /// <summary>
    /// The first call takes 20 to 13.5 and then 13.4 in the same call. Later calls subtract 0.1
    /// while the value is above 7.5.
    /// </summary>
    void ChangeDelay()
    {
        if (delayTimer == 20f )
            delayTimer = 13.5f;
        if (delayTimer <= 13.5f && delayTimer > 7.5f)
            delayTimer -= 0.1f;
    }
}
