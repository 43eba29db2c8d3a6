using UnityEngine;

//This script is used to automatically rotate objects around a vector
public class CFX_AutoRotate : MonoBehaviour
{
	public Vector3 rotation = Vector3.zero;

	public Space space = Space.Self;

	void Update ()
	{
		// rotation is read as degrees per second on each axis.
		transform.Rotate(rotation * Time.deltaTime, space);
	}
}
