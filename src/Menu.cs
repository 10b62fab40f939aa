/*
 * Runs the main menu. It keeps the screen awake and looks up its GUITexture buttons by scene name.
 * Each frame it hit-tests both a left mouse press and every newly begun touch against them. Play
 * only reveals the difficulty panel by easing it toward the origin; Conquistas loads that scene
 * and Close quits. Each star stores its level under the Difficulty key before loading Campo.
 * Pausing the application freezes game time.
 */
using UnityEngine;
[System.Serializable]
public class Menu : MonoBehaviour {
public bool paused;
public GUITexture PlayButton;
public GUITexture ConquistasButton;
public GUITexture Close;
public float Speed;
public GameObject SelectDificult;
public bool showdificult;
public GUITexture Star1;
public GUITexture Star2;
public GUITexture Star3;
public GUITexture Star4;
public GUITexture Star5;

	public void Awake ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Use this for initialization
	public void Start ()
	{
	// Lookups run only here, so every named object must exist when Start runs; the fields are not
	// refreshed later.
	PlayButton = GameObject.Find("PlayButton").guiTexture;
	ConquistasButton = GameObject.Find("ConquistasButton").guiTexture;
	Close = GameObject.Find("Close").guiTexture;
	Star1 = GameObject.Find("1Star").guiTexture;
	Star2 = GameObject.Find("2Star").guiTexture;
	Star3 = GameObject.Find("3Star").guiTexture;
	Star4 = GameObject.Find("4Star").guiTexture;
	Star5 = GameObject.Find("5Star").guiTexture;	
	}
	
	// Update is called once per frame
	public void Update ()
	{
	/////////////////////////Mouse////////////////////////////
		if(Input.GetMouseButtonDown(0) && PlayButton.HitTest(Input.mousePosition)){
				// The flag is not cleared in this class, so once set the panel keeps easing in on
				// every later frame.
				showdificult = true;
								
			}
	
	    if(Input.GetMouseButtonDown(0) && ConquistasButton.HitTest(Input.mousePosition)){
		Application.LoadLevel("Conquistas");
								
			}
		if(Input.GetMouseButtonDown(0) && Close.HitTest(Input.mousePosition)){
		Application.Quit();
								
		}
		if(Input.GetMouseButtonDown(0) && Star1.HitTest(Input.mousePosition)){
			// Star N stores N, so the saved value is 1 to 5; the opponent reads this key in its
			// Awake to pick its speed.
			PlayerPrefs.SetInt("Difficulty",1);
			Application.LoadLevel("Campo");
								
		}
		if(Input.GetMouseButtonDown(0) && Star2.HitTest(Input.mousePosition)){
			PlayerPrefs.SetInt("Difficulty",2);
			Application.LoadLevel("Campo");
								
		}
		if(Input.GetMouseButtonDown(0) && Star3.HitTest(Input.mousePosition)){
			PlayerPrefs.SetInt("Difficulty",3);
			Application.LoadLevel("Campo");
								
		}
		if(Input.GetMouseButtonDown(0) && Star4.HitTest(Input.mousePosition)){
			PlayerPrefs.SetInt("Difficulty",4);
			Application.LoadLevel("Campo");
								
		}
		if(Input.GetMouseButtonDown(0) && Star5.HitTest(Input.mousePosition)){
			PlayerPrefs.SetInt("Difficulty",5);
			Application.LoadLevel("Campo");
									
		}
		///////////////////////////////////TOQUE////////////////////////////////////
		foreach(Touch toque in Input.touches){
			if(toque.phase == TouchPhase.Began && PlayButton.HitTest(toque.position)){
			showdificult = true;
										
		}
			if(toque.phase == TouchPhase.Began && ConquistasButton.HitTest(toque.position)){
			Application.LoadLevel("Conquistas");
										
		}
			if(toque.phase == TouchPhase.Began && Close.HitTest(toque.position)){
		Application.Quit();
		}
			
			if(toque.phase == TouchPhase.Began && Star1.HitTest(toque.position)){
			PlayerPrefs.SetInt("Difficulty",1);
			Application.LoadLevel("Campo");
										
		}
			if(toque.phase == TouchPhase.Began && Star2.HitTest(toque.position)){
			PlayerPrefs.SetInt("Difficulty",2);
			Application.LoadLevel("Campo");
										
		}
			if(toque.phase == TouchPhase.Began && Star3.HitTest(toque.position)){
			PlayerPrefs.SetInt("Difficulty",3);
			Application.LoadLevel("Campo");
										
		}
			if(toque.phase == TouchPhase.Began && Star4.HitTest(toque.position)){
			PlayerPrefs.SetInt("Difficulty",4);
			Application.LoadLevel("Campo");
										
		}
			if(toque.phase == TouchPhase.Began && Star5.HitTest(toque.position)){
			PlayerPrefs.SetInt("Difficulty",5);
			Application.LoadLevel("Campo");
										
		}
		}
		/////////////////////////////Animação das levellistas///////////////////////////////
		if(showdificult==true){
			// With Speed 5 and a 0.02 s frame the panel covers 10% of its remaining distance per
			// frame, easing to a stop at the origin.
			SelectDificult.transform.position = Vector3.Lerp(SelectDificult.transform.position, new Vector3(0.0f,0f,0),Speed*Time.deltaTime);
		}

		

	}

	public void OnApplicationPause(bool pauseStatus) {
		this.paused = pauseStatus;
		
		// timeScale 0 halts time-scaled motion and WaitForSeconds timers while the app is in the
		// background; 1 restores normal speed on return.
		if (paused == true)
		{
		Time.timeScale = 0F;
		
		}else{
		Time.timeScale = 1F;
		}
		
	}
}
