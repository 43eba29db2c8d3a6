/*
 * On start, places three life icons: life3 0.35 units above this object, life2 at its position and
 * life1 0.35 units below. Each physics step it then checks whether the last life is gone.
 */
using UnityEngine;

public class hardLifeSpawner : MonoBehaviour
{
    public GameObject life3;
    public GameObject life2;
    public GameObject life1;
    
    public uiManager ui;

    // Start is called before the first frame update
    void Start()
    {
        Vector3 top = new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z);
        Instantiate(life3, top, transform.rotation);
        Vector3 middle = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        Instantiate(life2, middle, transform.rotation);
        Vector3 bottom = new Vector3(transform.position.x, transform.position.y - 0.35f, transform.position.z);
        Instantiate(life1, bottom, transform.rotation);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Once no object tagged life1 or life1D exists, hardGameOverActivation is called again on
        // every physics step.
        if (GameObject.FindGameObjectWithTag("life1") == null  && GameObject.FindGameObjectWithTag("life1D") == null)
        {
            ui.hardGameOverActivation();
        }
    }
}
