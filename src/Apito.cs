/*
 * Plays the final whistle when the match clock, read each frame from the timer object's
 * TempoDePartida, reaches 89. GolApito plays the goal whistle for its callers.
 */
using System;
using UnityEngine;

[Serializable]
public class Apito : MonoBehaviour
{
	public AudioSource apitogol;
	public AudioSource apitofinal;
	public int tempo;
	public GameObject timer;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		var tempodepartida = (TempoDePartida) timer.GetComponent(typeof(TempoDePartida));
		// The cast drops the fraction, so any clock value from 89.0 to 89.99 counts as 89.
		tempo = (int) tempodepartida.TempodePartida;
		if ((tempo == 89) && (!apitofinal.isPlaying))
		{
			apitofinal.Play();
		}
	}
	
	public virtual void GolApito()
	{
		apitogol.Play();
	}
	
	public virtual void Main()
	{
	}
}
