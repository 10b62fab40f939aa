/*
 * Slides the achievement popup in when achievement 1 is complete but not yet marked as shown. It
 * holds the popup on screen for two seconds, then slides it off and hides it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ConquistaComplata : MonoBehaviour
{
	public int[] ConquistaFechada = new int[24];
	public int[] ConquistaCompleta = new int[24];
	public bool ShowConquista;
	public GUITexture conq;
	public bool show;
	public float Speed;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (show)
		{
			// Lerp with Speed * deltaTime closes a fraction of the gap each frame. For example,
			// Speed 6 at 60 fps moves the popup 10% of the remaining distance per frame, so the
			// slide eases out.
			conq.transform.position = Vector3.Lerp(conq.transform.position, new Vector3(0.1f, 0.85f, 0), Speed * Time.deltaTime);
		}
		if (!show)
		{
			conq.transform.position = Vector3.Lerp(conq.transform.position, new Vector3(0.1f, 2, 0), Speed * Time.deltaTime);
		}
		if ((ConquistaFechada[1] == 0) && (ConquistaCompleta[1] == 1))
		{
			ShowConquista = true;
			if (ShowConquista)
			{
				StartCoroutine(ShowConquistaRoutine());
			}
		}
	}
	
	public virtual IEnumerator ShowConquistaRoutine()
	{
		// This is set before the first yield, which runs inside StartCoroutine, so the next Update
		// no longer matches and the routine starts only once.
		ConquistaFechada[1] = 1;
		conq.active = true;
		show = true;
		yield return new WaitForSeconds(2);
		show = false;
		yield return new WaitForSeconds(1);
		conq.active = false;
	}
	
	public virtual void Main()
	{
	}
}
