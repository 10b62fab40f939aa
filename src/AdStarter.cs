/*
 * Shows a landscape banner ad at the bottom centre as soon as this object starts, then hides it
 * again after timerA seconds. Start sets up, enables and shows the ad, then launches EndShow. The
 * wait in EndShow is the only thing here that turns the ad off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AdStarter : MonoBehaviour
{
	public float timerA;
	
	public virtual void Start()
	{
		AdvertisementHandler.Instantiate("ca-app-pub-0000000000000000/0000000000", AdvertisementHandler.AdvSize.Banner, AdvertisementHandler.AdvOrientation.Landscape, AdvertisementHandler.Position.BottomCenter, AdvertisementHandler.Position.BottomLeft, false, " ", AdvertisementHandler.AnimationInType.BackEaseInHalfElastic, AdvertisementHandler.AnimationOutType.FadeOut, AdvertisementHandler.LevelOfDebug.HighDebug);
        AdvertisementHandler.EnableAds();
        AdvertisementHandler.ShowAds();
        StartCoroutine(EndShow());
	}
	
	public virtual void Update()
	{
	}
	
	public virtual IEnumerator EndShow()
	{
		// timerA is read when the wait begins, so changing it later does not move the hide time.
		yield return new WaitForSeconds(timerA);
		AdvertisementHandler.DisableAds();
	}
	
	public virtual void Main()
	{
	}
}
