/*
 * Spawns one prefab picked at random from ModosDeJogo, at this object's position and rotation,
 * when the scene starts.
 */
using UnityEngine;
using System;

[System.Serializable]
public class RandomDiaDeJogo : MonoBehaviour
{
	public GameObject[] ModosDeJogo;
	
	public int random;


	public RandomDiaDeJogo ()
	{
		ModosDeJogo = new GameObject[5];
	}

	public virtual void  Start ()
	{
		// Integer Range excludes 5, so the index is 0 to 4, matching the five default slots.
		random = UnityEngine.Random.Range (0, 5);
		
		Instantiate (ModosDeJogo [random], transform.position, transform.rotation);
	}

	public virtual void  Update (){}

	public virtual void  Main (){}
}
