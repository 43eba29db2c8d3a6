/*
 * Orbits around rotationCenter about world up at speed degrees per second while the static
 * rotating flag, shared by all instances, is true.
 */
using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour
{
	public float speed = 30f;
    public static bool rotating = true;
	public Transform rotationCenter;

	void Update ()
	{
        if (rotating)
        {
            transform.RotateAround(rotationCenter.position, Vector3.up, speed * Time.deltaTime);
        }
	}
}
