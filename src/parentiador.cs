using UnityEngine;
using System;

[System.Serializable]
public class parentiador : MonoBehaviour
{
	public Transform target;


	// Use this for initialization
	public virtual void  Start ()
	{
			
		target = GameObject.FindWithTag("Ball").transform;
			
			
	}
		
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		Physics.IgnoreLayerCollision(9, 9, true);
		
		//pair position
		gameObject.transform.position = target.transform.position; 

		
	}

	public virtual void  Main (){}
}
