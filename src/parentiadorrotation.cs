/*
 * Each frame, copies the Player-tagged object's x and z position and its full rotation onto this
 * object, keeping this object's own y.
 */
using UnityEngine;
using System;

[System.Serializable]
public class parentiadorrotation : MonoBehaviour
{
	public Transform target;


	// Use this for initialization
	public virtual void  Start ()
	{
		// The lookup runs once, so target stays the first Player found at start.
		target = GameObject.FindWithTag("Player").transform;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		// Only x and then z are overwritten, so y is kept. For example, a target at (2,7,4) moves
		// this object from (0,1,0) to (2,1,4).
		Vector3 positionX = gameObject.transform.position;
		positionX.x = target.transform.position.x;
		gameObject.transform.position = positionX;
		Vector3 positionZ = gameObject.transform.position;
		positionZ.z = target.transform.position.z;
		gameObject.transform.position = positionZ;
		gameObject.transform.rotation = target.transform.rotation;
	}

	public virtual void  Main (){}
}
