/*
 * Keeps the scoreboard. Start zeroes both goal keys for the new match and loads the win, draw and
 * loss tallies. Update copies the goal counts into the labels each frame. Once the Timer object's
 * TempodePartida equals 90, it shows one result texture and stores that tally.
 */
using UnityEngine;
[System.Serializable]
public class Placar : MonoBehaviour {
public GUIText PlayerGols;
public int PlayerGolsnum;
public GUIText OponenteGols;
public int OponenteGolsnum;
public GUITexture Win;
public GUITexture Loose;
public GUITexture Draw;
public GameObject timer;
public int vitorias;
public int derrotas;
public int empates;


	
	// Use this for initialization
	public void Start ()
	{
	vitorias = PlayerPrefs.GetInt("Vitorias");
	derrotas = PlayerPrefs.GetInt("Derrotas");
	empates = PlayerPrefs.GetInt("Empates");
	Win.active = false;
	Loose.active = false;
	Draw.active = false;
	timer = GameObject.Find("Timer");
	PlayerPrefs.SetInt("GolsDoPlayer", 0);
	PlayerPrefs.SetInt("GolsDoOponente", 0);

	}
	
	
	
	
	// Update is called once per frame
	public void Update ()
	{
		TempoDePartida tempodepartida = (TempoDePartida)timer.GetComponent(typeof(TempoDePartida));
		PlayerGolsnum = PlayerPrefs.GetInt("GolsDoPlayer");
		PlayerGols.text = "" + PlayerGolsnum.ToString();
		OponenteGolsnum = PlayerPrefs.GetInt("GolsDoOponente");
		OponenteGols.text = "" + OponenteGolsnum.ToString();
		if(tempodepartida.TempodePartida == 90 && PlayerGolsnum > OponenteGolsnum){
			Win.active = true;
		// The tally saved is the Start value plus one, so frames that repeat at 90 write the same
		// number: with 4 wins stored it writes 5 each time, not 5, 6, 7.
		PlayerPrefs.SetInt("Vitorias", vitorias+1);
		}
		if(tempodepartida.TempodePartida == 90 && PlayerGolsnum == OponenteGolsnum){
			Draw.active = true;
		PlayerPrefs.SetInt("Empates", empates+1);
		}
		if(tempodepartida.TempodePartida == 90 && PlayerGolsnum < OponenteGolsnum){
			Loose.active = true;
		PlayerPrefs.SetInt("Derrotas", derrotas+1);
		}
		
	}
}
