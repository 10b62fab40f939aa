/*
 * At start, sets this object's material texture to one entry of TexturasDaCampo chosen at random.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TecxturaCampo : MonoBehaviour
{
	public Texture[] TexturasDaCampo;
	
	public int random;


	public TecxturaCampo ()
	{
		TexturasDaCampo = new Texture[10];
	}

	public virtual void  Start ()
	{
		// Integer Range gives 0 to 5, so only the first six of the ten slots can be picked.
		random = UnityEngine.Random.Range (0, 6);
		
		gameObject.renderer.material.mainTexture = TexturasDaCampo [random];

	}

	public virtual void  Update (){}

	public virtual void  Main (){}
}
