/*
 * Counts elapsed match time on a label. At TempodePartidaLimit it clamps the count, spawns the end
 * menu once and freezes the game with timeScale 0.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TempoDePartida : MonoBehaviour
{
	public GUIText Timer;
	
	public float TempodePartida;
	public float TempodePartidaLimit;
	

	public GameObject  MenuFinalDaPartida;
	public bool MenuFinalAberto;
	
	public virtual void  Start ()
	{
		
		// timeScale persists across scene loads, so it is reset to 1 here to undo an earlier
		// freeze.
		Time.timeScale = 1;
	}

	public virtual void  Update ()
	{
		TempodePartida += Time.deltaTime;
		
		// Format "0" rounds to whole seconds, for example 12.6 shows as 13.
		Timer.text = TempodePartida.ToString ("0");

		if (TempodePartida >= TempodePartidaLimit)
		{
			TempodePartida = TempodePartidaLimit;
			
			// Update keeps running at timeScale 0, so this flag stops a new menu spawning every
			// frame.
			if (!MenuFinalAberto)
				MenuFinal ();

			Time.timeScale = 0;
		}
	}



	public virtual void MenuFinal ()
	{
		
		Instantiate(MenuFinalDaPartida, this.transform.position, this.transform.rotation);
		MenuFinalAberto = true;

	}

	public virtual void  Main (){}
}
