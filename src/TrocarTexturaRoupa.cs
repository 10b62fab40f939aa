/*
 * At start, sets the assigned Material's main texture to a random entry of texturadaRoupa.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TrocarTexturaRoupa : MonoBehaviour
{
	public Texture[] texturadaRoupa;
	/// <summary>
	/// Changing this material's texture affects every renderer that uses the same material.
	/// </summary>
	public Material material;
	
	public int rand;


	public TrocarTexturaRoupa ()
	{
		texturadaRoupa = new Texture[5];
	}

	public virtual void  Start ()
	{
		// The index runs from 0 to 4, covering all five default slots.
		rand = UnityEngine.Random.Range (0, 5);

		material.mainTexture = texturadaRoupa [rand];
	}

	public virtual void  Update (){}

	public virtual void  Main (){}
}
