/*
 * End-of-match menu: a mouse press or begun touch on Refresh reloads the Campo scene, and one on
 * Menu turns ads off and returns to the Menu scene.
 */
using UnityEngine;
[System.Serializable]
public class MenuFinalDaPartida : MonoBehaviour {
public GUITexture Refresh;
public GUITexture Menu;


	public void Awake ()
	{
	Refresh = GameObject.Find("Refresh").guiTexture;
	Menu = GameObject.Find("Menu").guiTexture;
	}


	// Use this for initialization
	public void Start ()
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		/////////////////////////Mouse////////////////////////////
		if(Input.GetMouseButtonDown(0) && Refresh.HitTest(Input.mousePosition)){
		// Time.timeScale is global and survives a scene load, so it is reset to 1 first; otherwise
		// the next scene would start frozen if the match had set it to 0.
		Time.timeScale = 1F;
		Application.LoadLevel("Campo");
								
			}
		if(Input.GetMouseButtonDown(0) && Menu.HitTest(Input.mousePosition)){
		Time.timeScale = 1F;
		AdvertisementHandler.DisableAds();
		Application.LoadLevel("Menu");
								
			}
		///////////////////////////////Toque/////////////////////////////
		foreach(Touch toque in Input.touches){
			if(toque.phase == TouchPhase.Began && Refresh.HitTest(toque.position)){
			Time.timeScale = 1F;
			Application.LoadLevel("Campo");
										
			}
			if(toque.phase == TouchPhase.Began && Menu.HitTest(toque.position)){
			Time.timeScale = 1F;
			AdvertisementHandler.DisableAds();
			Application.LoadLevel("Menu");
										
			}
			
		}

	}
}
