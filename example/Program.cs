// The start: registers the four scenes, loads Loading, then plays the commands typed on standard
// input, one a line (see README.md), until its end or until the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Scene builders must be registered before StartGame, which looks the first scene up by
		// name; a name that was never registered throws from the dictionary.
		Scenes.Register();
		Engine.StartGame("Loading");
		string line;
		// Quit is tested before reading, so no further line is read once the game has quit; closed
		// input ends the loop too.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			var numbers = new List<float>();
			// Any word that parses counts, in invariant culture, so "click 120 40" gives [120, 40]
			// whatever the machine's locale.
			foreach (var word in words)
				if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
					numbers.Add(number);
			string command = words.Length == 0 ? "" : words[0];
			// Counts must match exactly: "wait" alone or "click 1 2 3" prints the usage line, and
			// a blank line does nothing.
			if ((command == "click" || command == "touch") && numbers.Count == 2)
				Engine.Click(numbers[0], numbers[1], command == "touch");
			else if (command == "wait" && numbers.Count == 1)
				Engine.Run(numbers[0]);
			else if (command == "pause" || command == "resume")
				Engine.ApplicationPause(command == "pause");
			else if (command == "look")
				Look();
			else if (command != "")
				Console.WriteLine("commands: click X Y, touch X Y, wait S, pause, resume, look");
		}
	}

	// Prints each active object with what it shows.
	static void Look()
	{
		foreach (var g in Engine.scene)
			if (g.active)
			{
				var line = g.name + " at " + g.transform.position;
				var forward = g.transform.rotation * new Vector3(0, 0, 1);
				// Facing along +z or −z leaves x near 0, so neither prints an angle; forward (1,
				// 0, 0) prints 90°.
				if (Math.Abs(forward.x) > 0.01f)
					line += " facing " + Math.Round(Math.Atan2(forward.x, forward.z) * 180 / Math.PI) + "°";
				if (g.guiTexture != null)
					line += " rect " + g.guiTexture.GetScreenRect() + " colour " + g.guiTexture.color;
				string text = g.GetComponent<GUIText>()?.text ?? g.GetComponent<TextMesh>()?.text;
				if (text != null)
					line += " text \"" + text + "\"";
				if (g.rigidbody != null)
					line += " velocity " + g.rigidbody.velocity;
				if (g.animation != null)
					line += " playing " + g.animation.playing;
				if (g.renderer != null && g.renderer.material.mainTexture != null)
					line += " texture " + g.renderer.material.mainTexture.name;
				Console.WriteLine(line);
			}
	}
}
