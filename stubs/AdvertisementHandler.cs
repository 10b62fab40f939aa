// Stand-in for the banner-ad plug-in: the members that AdStarter, Pause and MenuFinalDaPartida call.
// It keeps the settings and prints the banner's state when it changes; no network, no real ad.
using System;

public static class AdvertisementHandler
{
	public enum AdvSize { Banner }
	public enum AdvOrientation { Landscape }
	public enum Position { BottomCenter, BottomLeft }
	public enum AnimationInType { BackEaseInHalfElastic }
	public enum AnimationOutType { FadeOut }
	public enum LevelOfDebug { HighDebug }

	static Position place;
	static bool enabled, shown;

	// Sets up a new banner, hidden until it is enabled and shown.
	public static void Instantiate(string adUnitId, AdvSize size, AdvOrientation orientation, Position position, Position smallPosition, bool test, string keywords, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug debug)
	{
		place = position;
		enabled = shown = false;
	}

	public static void EnableAds()
	{
		enabled = true;
	}

	public static void ShowAds()
	{
		if (enabled && !shown)
			Console.WriteLine("ad: banner shown at " + place);
		shown = enabled;
	}

	public static void DisableAds()
	{
		if (shown)
			Console.WriteLine("ad: banner hidden");
		enabled = shown = false;
	}
}
