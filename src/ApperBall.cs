/*
 * Spawns a ball at this object's position on start. Through two coroutines, it spawns another one
 * second later at the opponent's or the player's area target. Callers must run these with
 * StartCoroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ApperBall : MonoBehaviour
{
	public GameObject Ball;
	public GameObject PlayerBallAreaTarget;
	public GameObject OponenteBallAreaTarget;
	
	public virtual void Start()
	{
		Instantiate(Ball, transform.position, transform.rotation);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual IEnumerator ApperLeft()
	{
		yield return new WaitForSeconds(1);
		// The position comes from the target, but the rotation comes from this spawner.
		Instantiate(Ball, OponenteBallAreaTarget.transform.position, transform.rotation);
	}
	
	public virtual IEnumerator ApperRight()
	{
		yield return new WaitForSeconds(1);
		Instantiate(Ball, PlayerBallAreaTarget.transform.position, transform.rotation);
	}
	
	public virtual void Main()
	{
	}
}
