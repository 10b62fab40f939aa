/*
 * At start, gives this object's material a texture drawn at random from TexturasDaBola.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TexturaBola : MonoBehaviour
{
	public Texture[] TexturasDaBola;
	
	public int random;


	public TexturaBola ()
	{
		TexturasDaBola = new Texture[10];
	}

	public virtual void  Start ()
	{
		// Range(0, 10) excludes 10, so any of the ten default slots can be chosen.
		random = UnityEngine.Random.Range (0, 10);
		
		gameObject.renderer.material.mainTexture = TexturasDaBola [random];

	}

	public virtual void  Update (){}

	public virtual void  Main (){}
}
