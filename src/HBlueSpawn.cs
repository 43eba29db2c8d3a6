/*
 * Counts down each physics step. At zero it spawns the ninja prefab at positionX and a random y
 * between -3.2 and -6.4, then restarts the countdown. The first spawn comes after 4 seconds and
 * each later one after 3.5.
 */
using UnityEngine;

public class HBlueSpawn : MonoBehaviour
{
    public GameObject ninja;
    public float maxPos = 2.2f;

    private float delayTimer = 4f;
    private float timer;

    private float positionX = -2.5f;
    private float posXrandom;

    void Start()
    {
        timer = delayTimer;
    }

    void FixedUpdate()
    {
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {

            Vector3 v3 = new Vector3(positionX, Random.Range(-3.2f, -6.4f), transform.position.z);

            Instantiate(ninja, v3, transform.rotation);
            delayTimer = 3.5f;
            timer = delayTimer;
            // Picks the side for the next spawn: a non-negative draw in [-1, 1] gives x = 2.65 and
            // a negative one gives -2.65.
            posXrandom = Random.Range(-1f, 1f);
            if (posXrandom >= 0f)
            {
                positionX = 2.65f;
            }
            else
            {
                positionX = -2.65f;
            }
        }
    }
}
