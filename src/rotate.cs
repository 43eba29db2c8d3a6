using UnityEngine;

public class rotate : MonoBehaviour {
    public Transform Blades;
    public GameObject ess;
      
    public float RotationSpeed = 10f;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
