/*
 * Drives the achievements screen. Twenty icons, found by name, each show a goal line in a text
 * mesh while the mouse is held on them. Each icon whose ConquistasUnlock entry is 1 is dimmed.
 * Start must fill the icons before Update runs, because Update reads every icon from 1 to 20 on
 * every frame. Both arrays are indexed from 1, so entry n pairs the object named Conquista n with
 * unlock flag n.
 */
using System;
using UnityEngine;

[Serializable]
public class Conquistas : MonoBehaviour
{
	/// <summary>
	/// Start fills slots 1 to 20. The size is set here, but a serialized public array can be
	/// resized in the inspector.
	/// </summary>
	public GUITexture[] AchievementIcons = new GUITexture[24];
	public TextMesh ConquistasText;
	/// <summary>
	/// Read every frame but never written in this class, so the unlock flags must be set from
	/// outside. A value of 1 means unlocked; any other value leaves the icon as it is.
	/// </summary>
	public int[] ConquistasUnlock = new int[24];
	
	/// <summary>
	/// GameObject.Find searches only active objects. If any of the twenty names is missing or
	/// inactive, the .guiTexture access throws and the later slots stay empty.
	/// </summary>
	public virtual void Start()
	{
		AchievementIcons[1] = GameObject.Find("Conquista1").guiTexture;
		AchievementIcons[2] = GameObject.Find("Conquista2").guiTexture;
		AchievementIcons[3] = GameObject.Find("Conquista3").guiTexture;
		AchievementIcons[4] = GameObject.Find("Conquista4").guiTexture;
		AchievementIcons[5] = GameObject.Find("Conquista5").guiTexture;
		AchievementIcons[6] = GameObject.Find("Conquista6").guiTexture;
		AchievementIcons[7] = GameObject.Find("Conquista7").guiTexture;
		AchievementIcons[8] = GameObject.Find("Conquista8").guiTexture;
		AchievementIcons[9] = GameObject.Find("Conquista9").guiTexture;
		AchievementIcons[10] = GameObject.Find("Conquista10").guiTexture;
		AchievementIcons[11] = GameObject.Find("Conquista11").guiTexture;
		AchievementIcons[12] = GameObject.Find("Conquista12").guiTexture;
		AchievementIcons[13] = GameObject.Find("Conquista13").guiTexture;
		AchievementIcons[14] = GameObject.Find("Conquista14").guiTexture;
		AchievementIcons[15] = GameObject.Find("Conquista15").guiTexture;
		AchievementIcons[16] = GameObject.Find("Conquista16").guiTexture;
		AchievementIcons[17] = GameObject.Find("Conquista17").guiTexture;
		AchievementIcons[18] = GameObject.Find("Conquista18").guiTexture;
		AchievementIcons[19] = GameObject.Find("Conquista19").guiTexture;
		AchievementIcons[20] = GameObject.Find("Conquista20").guiTexture;
	}
	
	public virtual void Update()
	{
		// Releasing the button clears the text. This check comes first, so in a frame with both a
		// release and a press, the press still wins.
		if (Input.GetMouseButtonUp(0))
		{
			ConquistasText.text = " ";
		}
		// HitTest checks the icon's screen rectangle against the mouse position in pixels. The
		// text is set only on the frame the button goes down, and it stays until release.
		if (Input.GetMouseButtonDown(0) && AchievementIcons[1].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[2].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[3].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[4].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[5].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[6].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[7].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[8].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[9].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[10].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		// If icons overlap, every matching check runs and the later one overwrites the text, so
		// the highest index wins.
		if (Input.GetMouseButtonDown(0) && AchievementIcons[11].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[12].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[13].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[14].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[15].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[16].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[17].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[18].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		if (Input.GetMouseButtonDown(0) && AchievementIcons[19].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		// All twenty checks read the same frame's press, and each icon shows the same goal line.
		if (Input.GetMouseButtonDown(0) && AchievementIcons[20].HitTest(Input.mousePosition))
		{
			ConquistasText.text = "Make 3 Goal in 45 seconds";
		}
		// Dimming is reapplied every frame and never undone here, so an icon stays dimmed even if
		// its flag later changes back from 1.
		if (ConquistasUnlock[1] == 1)
		{
			// The half alpha makes unlocked icons look faded beside locked ones.
			AchievementIcons[1].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[2] == 1)
		{
			AchievementIcons[2].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[3] == 1)
		{
			AchievementIcons[3].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[4] == 1)
		{
			AchievementIcons[4].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[5] == 1)
		{
			AchievementIcons[5].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[6] == 1)
		{
			AchievementIcons[6].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[7] == 1)
		{
			AchievementIcons[7].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[8] == 1)
		{
			AchievementIcons[8].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[9] == 1)
		{
			AchievementIcons[9].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[10] == 1)
		{
			AchievementIcons[10].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[11] == 1)
		{
			AchievementIcons[11].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[12] == 1)
		{
			AchievementIcons[12].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[13] == 1)
		{
			AchievementIcons[13].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[14] == 1)
		{
			AchievementIcons[14].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[15] == 1)
		{
			AchievementIcons[15].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[16] == 1)
		{
			AchievementIcons[16].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[17] == 1)
		{
			AchievementIcons[17].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[18] == 1)
		{
			AchievementIcons[18].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[19] == 1)
		{
			AchievementIcons[19].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (ConquistasUnlock[20] == 1)
		{
			AchievementIcons[20].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
	}
	
	public virtual void Main()
	{
	}
}
