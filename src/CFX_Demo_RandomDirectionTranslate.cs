/*
 * Moves this object every frame along a direction fixed once in Start: a random vector masked per
 * component by axis, then offset by baseDir, with gravity optionally added.
 */
using UnityEngine;

//This script moves the particle in random direction
public class CFX_Demo_RandomDirectionTranslate : MonoBehaviour
{
	public float speed = 30f;
	public bool gravity = false;
	private Vector3 dir;

	public Vector3 baseDir = Vector3.zero;
	public Vector3 axis = Vector3.forward;


	void Start ()
	{
		dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f)).normalized;
		dir.Scale(axis);
		dir += baseDir;
	}

	void Update ()
	{
		transform.Translate(dir * speed * Time.deltaTime);
		if (gravity)
			transform.Translate(Physics.gravity * Time.deltaTime);
	}
}
