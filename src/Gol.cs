/*
 * Counts goals when the object carrying this component enters a trigger named LeftGol or RightGol.
 * Each goal raises the count stored under its PlayerPrefs key, starts the ball's reappear
 * coroutine, blows the whistle and sets the scoreboard's GoalEffect flag. It then destroys this
 * object.
 */
using UnityEngine;
[System.Serializable]
public class Gol : MonoBehaviour {
public int PlayerGols;
public int OponenteGols;


public GameObject apperBall;
public GameObject apito;
public GameObject goaleffect;

	// Use this for initialization
	public void Start ()
	{
	}
	
	// Update is called once per frame
	public void Update ()
	{
	apperBall = GameObject.Find("ApperBall");
	// Counts are reloaded from PlayerPrefs every frame, so a reset written elsewhere (Placar
	// zeroes both keys in its Start) is picked up before the next goal is added.
	PlayerGols = PlayerPrefs.GetInt("GolsDoPlayer");
	OponenteGols = PlayerPrefs.GetInt("GolsDoOponente");
	apito = GameObject.Find("ApitoComeco&Final");
	   goaleffect = GameObject.Find("Placar");
	}

	public void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.name == "LeftGol") //Gol do player esquerdo
		{
		PlayerGols++;
		Debug.Log("Player GGOOOOOOOLLLL!!!");
		// Saving at once lets Placar, which reads the same key every frame, show the new score.
		PlayerPrefs.SetInt("GolsDoPlayer",PlayerGols);
			ApperBall apperball = (ApperBall)apperBall.GetComponent(typeof(ApperBall));
			apperball.StartCoroutine(apperball.ApperLeft());
			Apito apitogol = (Apito)apito.GetComponent(typeof(Apito));
			apitogol.GolApito();
			GoalEffect goaleffectplayer = (GoalEffect)goaleffect.GetComponent(typeof(GoalEffect));
			goaleffectplayer.showGoalPlayer = true;
		Destroy(gameObject);
		}
		if (collision.gameObject.name == "RightGol") //Gol do oponente
		{
		OponenteGols++;
		Debug.Log("Oponente GGOOOOOOOLLLL!!!");
		PlayerPrefs.SetInt("GolsDoOponente",OponenteGols);
			ApperBall apperball = (ApperBall)apperBall.GetComponent(typeof(ApperBall));
			apperball.StartCoroutine(apperball.ApperRight());
			Apito apitogol = (Apito)apito.GetComponent(typeof(Apito));
			apitogol.GolApito();
		GoalEffect goaleffectoponente = (GoalEffect)goaleffect.GetComponent(typeof(GoalEffect));
			goaleffectoponente.showGoalOponente = true;
		Destroy(gameObject);
		}
	}
}
