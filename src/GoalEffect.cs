/*
 * Slides two goal banners in and out. While a show flag is set, its banner eases toward the
 * origin; otherwise it eases back to z 30 (opponent) or z -30 (player). Gol sets the flags, and a
 * timer coroutine clears each one after timeG seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class GoalEffect : MonoBehaviour {
public GameObject OponenteGoal;
public GameObject PlayerGoal;
public bool showGoalOponente;
public bool showGoalPlayer;
public float Speed;
public float timeG;
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		if(showGoalOponente==true){
		StartCoroutine(desativarShow1());
		// Lerp by Speed*deltaTime covers a share of the remaining gap each frame, so the banner
		// slows near its target; with Speed 3 and a 0.02 s frame it closes 6% per frame.
		OponenteGoal.transform.position = Vector3.Lerp(OponenteGoal.transform.position,new Vector3(0f,0f,0f),Speed * Time.deltaTime);
		}
		if(showGoalOponente==false)
		OponenteGoal.transform.position = Vector3.Lerp(OponenteGoal.transform.position,new Vector3(0f,0f,30f),Speed * Time.deltaTime);

		if(showGoalPlayer==true){
		StartCoroutine(desativarShow2());
		PlayerGoal.transform.position = Vector3.Lerp(PlayerGoal.transform.position,new Vector3(0f,0f,0f),Speed * Time.deltaTime);
		}
		if(showGoalPlayer==false)
		PlayerGoal.transform.position = Vector3.Lerp(PlayerGoal.transform.position,new Vector3(0f,0f,-30f),Speed * Time.deltaTime);
	}
	
	public IEnumerator desativarShow1 () {
		yield return new WaitForSeconds(timeG);
		showGoalOponente =false;
		
	}

	public IEnumerator desativarShow2 () {
		yield return new WaitForSeconds(timeG);
		showGoalPlayer = false;
	}
}
