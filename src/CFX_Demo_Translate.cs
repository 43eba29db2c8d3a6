using UnityEngine;

//This script moves the particle objects in a straight line
public class CFX_Demo_Translate : MonoBehaviour
{
	public float speed = 30f;
	public bool gravity = false;
	private Vector3 dir;

	public Vector3 rotation = Vector3.forward;
	public Vector3 axis = Vector3.forward;


	// Use this for initialization
	void Start ()
	{
		dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f));
		// Scaling by rotation picks which axes get a random angle; the default randomizes z only.
		dir.Scale(rotation);
		transform.localEulerAngles = dir;
	}


	void Update ()
	{
		transform.Translate(axis * speed * Time.deltaTime, Space.Self);
	}
}
