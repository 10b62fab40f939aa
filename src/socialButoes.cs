/*
 * Keeps the screen awake and opens a web page when one of three icon textures is touched. It also
 * freezes time while the app is paused and restores it on resume.
 */
using UnityEngine;
using System;

[System.Serializable]
public class socialButoes : MonoBehaviour
{
	public bool paused;
	
	public GUITexture youtubeicon ;
	public GUITexture facebookicon ;
	public GUITexture twittericon ;

	
	public virtual void  Awake ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// The icons are looked up by object name in Awake, so these lookups overwrite any values
		// set in the inspector.
		youtubeicon  = GameObject.Find("SocialY").guiTexture;
		facebookicon = GameObject.Find("SocialF").guiTexture;
		twittericon  = GameObject.Find("SocialT").guiTexture;
		
	}
	// Use this for initialization
	public virtual void  Start (){}

	// Update is called once per frame
	public virtual void  Update ()
	{
		
		Touch[] myTouches = Input.touches;
		// Only touches in the Began phase count, so a held finger opens a page once. Several
		// fingers landing in the same frame can each open one.
		for(int i = 0; i < myTouches.Length; i++){
			if( myTouches[i].phase == TouchPhase.Began && youtubeicon.HitTest(myTouches[i].position)){
				Application.OpenURL("https://www.youtube.com/user/ExampleStudioVideos/videos");}
			
			if( myTouches[i].phase == TouchPhase.Began && facebookicon.HitTest(myTouches[i].position)){
				Application.OpenURL("http://www.facebook.com/pages/Example-Studio/000000000000000");}
			
			if( myTouches[i].phase == TouchPhase.Began && twittericon.HitTest(myTouches[i].position)){
				Application.OpenURL("https://twitter.com/ExampleStudio");}
			
		}
	}

	/// <summary>
	/// Resuming always sets timeScale to 1, whatever value it had before the pause.
	/// </summary>
	public virtual void  OnApplicationPause (bool pauseStatus)
	{  
		paused = pauseStatus;  
		
		if(paused)  
			
		{  
			Time.timeScale = 0;  
			
		} else {  
			Time.timeScale = 1f;  
		}  
		
	}

	public virtual void  Main (){}
}
