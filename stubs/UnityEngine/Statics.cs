// Stand-in for the Unity engine: time, input, application, saved values, physics layers, screen
// and console. The example sets the input through Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		// Real time runs 1/60 s a frame; deltaTime is that times the time scale at the frame's start.
		public static float deltaTime { get; internal set; }
		internal static double time, realTime;
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static bool down, held, up;
		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}
	}

	public static class Application
	{
		// The scene loads at the end of the frame; an unknown name loads nothing.
		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name))
				Engine.next = name;
			else
				Console.WriteLine("error: no scene named " + name);
		}

		public static void Quit()
		{
			if (!Engine.quit)
				Console.WriteLine("quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open: " + url);
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out var value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Physics
	{
		internal static bool[,] ignored = new bool[32, 32];

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			ignored[layer1, layer2] = ignored[layer2, layer1] = ignore;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Waits in scaled time, so a paused game holds it.
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
