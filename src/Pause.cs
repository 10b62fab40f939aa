/*
 * Handles the in-match pause button. Pausing shows the Menu and Back textures and sets timeScale
 * to 0 through Stop; resuming hides them and sets it back to 1. The paused field gates Menu and
 * Back so they respond only while the overlay is up. Menu restores time, turns ads off and loads
 * the Menu scene.
 */
using UnityEngine;
[System.Serializable]
public class Pause : MonoBehaviour {
public GUITexture PauseButton;
public GUITexture Menu;
public GUITexture Back;

public bool paused;

	public void Awake ()
	{
	PauseButton = GameObject.Find("Pause").guiTexture;
	Menu = GameObject.Find("Menu").guiTexture;
	Back = GameObject.Find("Back").guiTexture;
	}

	
	// Use this for initialization
	public void Start ()
	{
		// Both overlay buttons start hidden so the match begins unpaused.
		Menu.active = false;
		Back.active = false;	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		/////////////////////////Mouse////////////////////////////
		if(Input.GetMouseButtonDown(0) && PauseButton.HitTest(Input.mousePosition)&& !paused){
			
		Menu.active = true;
		Back.active = true;
			Stop();
			paused = true;
		}else if(Input.GetMouseButtonDown(0) && PauseButton.HitTest(Input.mousePosition) && paused){
		Menu.active = false;
		Back.active = false;
		paused = false;
		Time.timeScale = 1F;

		}
		if(Input.GetMouseButtonDown(0) && Menu.HitTest(Input.mousePosition)&& paused){
		// Reset before loading because timeScale carries into the next scene.
		Time.timeScale = 1F;
		AdvertisementHandler.DisableAds();
		Application.LoadLevel("Menu");						
		}
		if(Input.GetMouseButtonDown(0) && Back.HitTest(Input.mousePosition) && paused){
		Menu.active = false;
		Back.active = false;
		paused = false;
		Time.timeScale = 1F;
		}
		////////////////////////Toque/////////////////////////////
		foreach(Touch toque in Input.touches){
			if(toque.phase == TouchPhase.Began && PauseButton.HitTest(toque.position)){
			if(!paused){
		Menu.active = true;
		Back.active = true;
			Stop();
			paused = true;
			}
		}else if(toque.phase == TouchPhase.Began && PauseButton.HitTest(toque.position) && paused){
		Menu.active = false;
		Back.active = false;
		paused = false;
		Time.timeScale = 1F;

		}
			if(toque.phase == TouchPhase.Began && Menu.HitTest(toque.position)&& paused){
		Time.timeScale = 1F;
		AdvertisementHandler.DisableAds();
		Application.LoadLevel("Menu");						
		}
			if(toque.phase == TouchPhase.Began && Back.HitTest(toque.position) && paused){
		Menu.active = false;
		Back.active = false;
		paused = false;
		Time.timeScale = 1F;
		}
		}
	}
	public void Stop(){
	Time.timeScale = 0F;
	
	}
}
