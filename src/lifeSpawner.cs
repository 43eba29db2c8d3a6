/*
 * Places the three life prefabs in a column 0.35 units apart, life3 on top and life1 at the
 * bottom, then checks each physics step for game over.
 */
using UnityEngine;

public class lifeSpawner : MonoBehaviour {
    public GameObject life3;
    public GameObject life2;
    public GameObject life1;
    public uiManager ui;


    // Use this for initialization
    void Start () {
        Vector3 spawnPos = new Vector3(transform.position.x, transform.position.y + 0.35F, transform.position.z);

        Instantiate(life3, spawnPos, transform.rotation);

        Vector3 spawnPos1 = new Vector3(transform.position.x, transform.position.y, transform.position.z);

        Instantiate(life2, spawnPos1, transform.rotation);


        Vector3 spawnPos2 = new Vector3(transform.position.x, transform.position.y - 0.35F, transform.position.z);

        Instantiate(life1, spawnPos2, transform.rotation);


    }
	
	// Update is called once per frame
	void FixedUpdate () {
        // Game over needs both "life1" and "life1D" tagged objects gone; the search repeats every
        // step, so gameOverActivation is called again on each step while both stay absent.
        if(GameObject.FindGameObjectWithTag("life1") == null && GameObject.FindGameObjectWithTag("life1D") == null)
        {
            ui.gameOverActivation();
        }

	}
}
