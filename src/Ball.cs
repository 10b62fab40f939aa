/*
 * Keeps the ball inside the pitch and plays its sounds. Update clamps the position every frame.
 * The collision callbacks play the ball and post sounds, and the first collision that plays a
 * sound also pins the ball to ground height.
 */
using System;
using UnityEngine;

[Serializable]
public class Ball : MonoBehaviour
{
	public bool nochao;
	public AudioSource Ballsound;
	public AudioSource Travesound;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Once nochao is set, nothing here clears it, so the height stays at -4.37 for the rest of
		// the ball's life.
		if (nochao)
		{
			var pos = transform.position;
			pos.y = -4.37f;
			transform.position = pos;
		}
		// Past ±13.5 the ball snaps back a further unit, so z -14 becomes -12.5, leaving a margin
		// before the limit is hit again.
		if (transform.position.z < -13.5f)
		{
			var pos = transform.position;
			pos.z = -12.5f;
			transform.position = pos;
		}
		if (transform.position.z > 13.5f)
		{
			var pos = transform.position;
			pos.z = 12.5f;
			transform.position = pos;
		}
	}
	
	public virtual void OnTriggerEnter(Collider collision)
	{
		if ((collision.gameObject.tag == "Trave") && (!Travesound.isPlaying))
		{
			Travesound.Play();
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		// nochao is set only when the sound was free to play; a hit during playback changes
		// nothing.
		if (!Ballsound.isPlaying)
		{
			Ballsound.Play();
			nochao = true;
		}
	}
	
	public virtual void OnCollisionStay(Collision collision)
	{
		// Contact with ZCorner or XCorner walls uses tighter limits of 12.7 and 19.7, snapping to
		// 12.5 and 19.5 for as long as the contact lasts.
		if (collision.gameObject.tag == "ZCorner")
		{
			if (transform.position.z < -12.7f)
			{
				var pos = transform.position;
				pos.z = -12.5f;
				transform.position = pos;
			}
			if (transform.position.z > 12.7f)
			{
				var pos = transform.position;
				pos.z = 12.5f;
				transform.position = pos;
			}
		}
		if (collision.gameObject.tag == "XCorner")
		{
			if (transform.position.x < -19.7f)
			{
				var pos = transform.position;
				pos.x = -19.5f;
				transform.position = pos;
			}
			if (transform.position.x > 19.7f)
			{
				var pos = transform.position;
				pos.x = 19.5f;
				transform.position = pos;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
