/*
 * Pushes the ball away from this object while they touch. The force is picked from five inspector
 * values by the saved difficulty.
 */
using System;
using UnityEngine;

[Serializable]
public class Bouceobj : MonoBehaviour
{
	public int Difficulty;
	public float esp;
	public float esppower1;
	public float esppower2;
	public float esppower3;
	public float esppower4;
	public float esppower5;
	
	public virtual void Start()
	{
		// GetInt gives 0 when the key is missing. A 0, or any value outside 1 to 5, leaves esp at
		// its inspector value.
		Difficulty = PlayerPrefs.GetInt("Difficulty");
	}
	
	public virtual void Update()
	{
		if (Difficulty == 1)
		{
			esp = esppower1;
		}
		if (Difficulty == 2)
		{
			esp = esppower2;
		}
		if (Difficulty == 3)
		{
			esp = esppower3;
		}
		if (Difficulty == 4)
		{
			esp = esppower4;
		}
		if (Difficulty == 5)
		{
			esp = esppower5;
		}
	}
	
	public virtual void OnCollisionStay(Collision collision)
	{
		if (collision.gameObject.tag == "Ball")
		{
			// The explosion radius is 5 units, and the push repeats on every physics step of
			// contact.
			collision.rigidbody.AddExplosionForce(esp, transform.position, 5);
		}
	}
	
	public virtual void Main()
	{
	}
}
