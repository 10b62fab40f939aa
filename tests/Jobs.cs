using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes through the engine's frames and input, as the program does, and keeps
// what the game prints.
public abstract class Game
{
	/// <summary>
	/// A fresh writer per test instance, so text printed in earlier tests never reaches Printed or
	/// Count.
	/// </summary>
	readonly StringWriter printed = new StringWriter();

	protected Game()
	{
		Scenes.Register();
		// Console.SetOut swaps the process-wide writer, so game output from here on, including
		// Debug.Log, lands in printed.
		Console.SetOut(printed);
	}

	protected string Printed { get { return printed.ToString(); } }

	protected int Count(string text)
	{
		// The text splits into one piece more than it has matches: "x a x a" split on "a" gives
		// three pieces, so 2; with nothing printed, one piece, so 0.
		return Printed.Split(text).Length - 1;
	}

	// Campo loaded from another scene, as the menu loads it, with a saved difficulty.
	protected static void Campo(int difficulty = 0)
	{
		// Campo then arrives by a scene change, not as the first scene.
		Engine.StartGame("Loading");
		// A difficulty of 0 or less leaves the key unset, and GetInt then returns 0.
		if (difficulty > 0)
			PlayerPrefs.SetInt("Difficulty", difficulty);
		Application.LoadLevel("Campo");
		// LoadLevel only queues the scene; it is loaded when this frame ends.
		Engine.Frame();
	}

	/// <summary>
	/// Null while no object has the Ball tag, as between a goal and the next ball.
	/// </summary>
	protected static GameObject Ball { get { return GameObject.FindWithTag("Ball"); } }

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	// A press on the pitch at world x and z.
	protected static void Press(float x, float z)
	{
		// Maps x from -20 to 20 and z from -13.5 to 13.5 linearly onto the 800 by 480 screen, so
		// Press(-2, 0) clicks at (360, 240).
		Engine.Click((x + 20) / 40 * 800, (z + 13.5f) / 27 * 480);
	}

	protected static void Put(GameObject g, float x, float z, float vx = 0, float vz = 0)
	{
		g.transform.position = new Vector3(x, -4.37f, z);
		// Needs an object with a rigidbody.
		g.rigidbody.velocity = new Vector3(vx, 0, vz);
	}

	// Scores in the goal at x, then puts the new ball where nobody touches it.
	protected static void Score(float x)
	{
		Put(Ball, x, 0);
		// The goal test shows the next ball arriving just after a second, so 1.1 s lets it appear
		// before it is moved aside.
		Engine.Run(1.1f);
		Put(Ball, 10, 10);
	}
}

public class Jobs : Game
{
	[Fact]
	public void LoadingOpensTheMenuAfterOneSecond()
	{
		Engine.StartGame("Loading");
		// 0.9 s and then 0.2 s bracket the one-second switch to the menu.
		Engine.Run(0.9f);
		Assert.Null(GameObject.Find("PlayButton"));
		Engine.Run(0.2f);
		Assert.NotNull(GameObject.Find("PlayButton"));
	}

	[Fact]
	public void MenuIntroSlidesEverythingIntoPlace()
	{
		Engine.StartGame("Menu");
		// Two seconds lets the intro finish before positions are read.
		Engine.Run(2);
		Assert.Equal(0.5f, At("Logo").y, 2);
		Assert.Equal(0, At("PlayButton").x, 2);
		Assert.Equal(0, At("SocialY").y, 2);
	}

	[Fact]
	public void PlayShowsTheStarsAndAStarSavesTheDifficulty()
	{
		// Runs the same flow once with the mouse and once with a touch.
		foreach (bool touch in new[] { false, true })
		{
			Engine.StartGame("Menu");
			Engine.Run(2);
			// A press where a star will be, before Play, must save nothing; the second pass relies
			// on StartGame clearing the value saved in the first.
			Engine.Click(430, 150, touch);
			Assert.Equal(0, PlayerPrefs.GetInt("Difficulty"));
			Engine.Click(660, 330, touch);
			Engine.Run(2);
			// Mouse and touch press different stars, saving 3 and 5; finding Player shows Campo
			// loaded.
			Engine.Click(touch ? 590 : 430, 150, touch);
			Assert.Equal(touch ? 5 : 3, PlayerPrefs.GetInt("Difficulty"));
			Assert.NotNull(GameObject.Find("Player"));
		}
	}

	[Fact]
	public void AchievementsButtonLoadsConquistasAndCloseQuits()
	{
		Engine.StartGame("Menu");
		Engine.Run(2);
		Engine.Click(660, 250);
		Assert.NotNull(GameObject.Find("Conquista1"));
		Engine.StartGame("Menu");
		Engine.Run(2);
		Engine.Click(765, 445);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TouchingASocialIconOpensItsAddress()
	{
		Engine.StartGame("Menu");
		Engine.Run(2);
		// A mouse click opens nothing; only the touches below, 60 px apart, each open an address.
		Engine.Click(45, 45);
		Assert.DoesNotContain("open:", Printed);
		Engine.Click(45, 45, true);
		Engine.Click(105, 45, true);
		Engine.Click(165, 45, true);
		Assert.Contains("open: https://www.youtube.com/", Printed);
		Assert.Contains("open: http://www.facebook.com/", Printed);
		Assert.Contains("open: https://twitter.com/", Printed);
	}

	[Fact]
	public void RecordPanelSlidesInAndOutWithTheSavedCounts()
	{
		Engine.StartGame("Menu");
		// Set after StartGame so the panel reads them; Derrotas stays unset and shows 0.
		PlayerPrefs.SetInt("Vitorias", 2);
		PlayerPrefs.SetInt("Empates", 3);
		Engine.Click(50, 430);
		Engine.Run(2);
		Assert.Equal("2", Get<GUIText>("Vitorias").text);
		Assert.Equal("0", Get<GUIText>("Derrotas").text);
		Assert.Equal("3", Get<GUIText>("Empates").text);
		Assert.Equal(0.7f, At("Empates").y, 2);
		// A second press on the same button sends the panel back above the screen.
		Engine.Click(50, 430);
		Engine.Run(2);
		Assert.True(At("Empates").y > 1);
	}

	[Fact]
	public void BackgroundStopsTimeAndTheScreenStaysAwake()
	{
		Engine.StartGame("Menu");
		Engine.Frame();
		Engine.ApplicationPause(true);
		var logo = At("Logo");
		// With the time scale at 0, a second of frames leaves the logo where it was.
		Engine.Run(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(logo, At("Logo"));
		Engine.ApplicationPause(false);
		Assert.Equal(1, Time.timeScale);
		// -1 is SleepTimeout.NeverSleep.
		Assert.Equal(-1, Screen.sleepTimeout);
	}

	[Fact]
	public void KeptObjectOutlivesMenuAndCampo()
	{
		Engine.StartGame("Loading");
		// The same instance must survive both loads, while the Loading object goes.
		var kept = GameObject.Find("Persistent");
		Engine.Run(1.1f);
		Assert.Same(kept, GameObject.Find("Persistent"));
		Application.LoadLevel("Campo");
		Engine.Frame();
		Assert.Same(kept, GameObject.Find("Persistent"));
		Assert.Null(GameObject.Find("Loading"));
	}

	[Fact]
	public void AchievementIconShowsItsGoalWhilePressedAndUnlockedIconsAreDimmed()
	{
		Engine.StartGame("Conquistas");
		// Index 2 dims Conquista2 to half alpha; Conquista1 keeps full alpha.
		Get<Conquistas>("Conquistas").ConquistasUnlock[2] = 1;
		Engine.Click(110, 365);
		// The goal text shows while the icon is pressed and falls back to a single space a frame
		// later.
		Assert.Equal("Make 3 Goal in 45 seconds", Get<TextMesh>("ConquistasText").text);
		Engine.Frame();
		Assert.Equal(" ", Get<TextMesh>("ConquistasText").text);
		Assert.Equal(0.5f, Get<GUITexture>("Conquista2").color.a);
		Assert.Equal(1, Get<GUITexture>("Conquista1").color.a);
	}

	[Fact]
	public void CompletedAchievementPopsUpOnce()
	{
		Campo();
		// The popup is in place by 1.5 s, gone by 3.1 s and does not return.
		Get<ConquistaComplata>("ConquistaComplata").ConquistaCompleta[1] = 1;
		Engine.Run(1.5f);
		Assert.Equal(0.85f, At("ConquistaPopup").y, 2);
		Engine.Run(1.6f);
		Assert.Null(GameObject.Find("ConquistaPopup"));
		Engine.Run(1);
		Assert.Null(GameObject.Find("ConquistaPopup"));
	}

	[Fact]
	public void BannerShowsAtKickOffAndHidesAfterTimerA()
	{
		Campo();
		Engine.Frame();
		Assert.Contains("ad: banner shown at BottomCenter", Printed);
		// 9.8 s and then 0.3 s bracket the banner hiding about ten seconds in.
		Engine.Run(9.8f);
		Assert.DoesNotContain("ad: banner hidden", Printed);
		Engine.Run(0.3f);
		Assert.Contains("ad: banner hidden", Printed);
	}

	[Fact]
	public void ClockCountsAndStopsAtTheLimitWithTheEndMenu()
	{
		Campo();
		Engine.Run(30);
		Assert.Equal("30", Get<GUIText>("Clock").text);
		Assert.Null(GameObject.Find("Refresh"));
		Engine.Run(60.1f);
		Assert.Equal("90", Get<GUIText>("Clock").text);
		// At 90 the clock stops and time freezes, yet Refresh appears exactly once during the next
		// second.
		Assert.Equal(0, Time.timeScale);
		Engine.Run(1);
		Assert.Single(Engine.scene, g => g.name == "Refresh");
	}

	[Fact]
	public void FinalWhistleBlowsOnceAt89Seconds()
	{
		Campo();
		// Count checks the whistle sounds once, not on every frame after 89 s.
		Engine.Run(88.9f);
		Assert.Equal(0, Count("sound: ApitoFinal"));
		Engine.Run(1.2f);
		Assert.Equal(1, Count("sound: ApitoFinal"));
	}

	[Fact]
	public void BallAppearsAtKickOffStaysOnThePitchAndSounds()
	{
		Campo();
		Engine.Frame();
		Assert.Equal(new Vector3(0, -4, 0), Ball.transform.position);
		// Heading for the side wall at 30 per second, the ball must hit it, keep its height and
		// stay between the walls.
		Put(Ball, 0, 10, 0, 30);
		Engine.Run(1);
		Assert.Contains("sound: BallHit", Printed);
		Assert.Equal(-4.37f, Ball.transform.position.y);
		Assert.InRange(Ball.transform.position.z, -13.5f, 13.5f);
		Put(Ball, 19, 4);
		Engine.Frame();
		Assert.Contains("sound: Trave", Printed);
	}

	[Fact]
	public void GoalScoresWhistlesAndBringsANewBallInTheConcedingArea()
	{
		Campo();
		Engine.Frame();
		// A ball at x -19 counts for the player and is removed; the next comes after about a
		// second at x -8, and a goal at x 19 brings it at x 8.
		Put(Ball, -19, 0);
		Engine.Frame();
		Assert.Null(Ball);
		Assert.Equal(1, PlayerPrefs.GetInt("GolsDoPlayer"));
		Assert.Contains("sound: ApitoGol", Printed);
		Assert.True(Get<GoalEffect>("Placar").showGoalPlayer);
		Engine.Run(0.9f);
		Assert.Null(Ball);
		Engine.Run(0.2f);
		Assert.Equal(new Vector3(-8, -4, 0), Ball.transform.position);
		Put(Ball, 19, 0);
		Engine.Run(1.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("GolsDoOponente"));
		Assert.Equal(new Vector3(8, -4, 0), Ball.transform.position);
	}

	[Fact]
	public void GoalBannerSlidesInAndBackOut()
	{
		Campo();
		Engine.Frame();
		Put(Ball, -19, 0);
		// After one second the player's banner is near z 0; three seconds later it is past -25,
		// while the opponent's stays at 30.
		Engine.Run(1);
		Assert.InRange(At("PlayerGoal").z, -1, 0);
		Engine.Run(3);
		Assert.True(At("PlayerGoal").z < -25);
		Assert.Equal(30, At("OponenteGoal").z);
	}

	[Fact]
	public void ScoreboardShowsGoalsAndAWinIsRecorded()
	{
		Campo();
		PlayerPrefs.SetInt("Vitorias", 2);
		Engine.Frame();
		Score(-19);
		Assert.Equal("1", Get<GUIText>("PlayerGols").text);
		Assert.Equal("0", Get<GUIText>("OponenteGols").text);
		// 89 more seconds pass the 90-second limit.
		Engine.Run(89);
		Assert.NotNull(GameObject.Find("Win"));
		Assert.Null(GameObject.Find("Draw"));
		Assert.Equal(3, PlayerPrefs.GetInt("Vitorias"));
	}

	[Fact]
	public void EndMenuReplaysOrReturnsToTheMenuWithAdsOff()
	{
		Campo();
		Engine.Run(90.1f);
		// Replay restores the time scale and loads Campo a second time.
		Engine.Click(340, 160);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Count("scene: Campo"));
		// A large timerA keeps the banner from hiding by itself during the second match.
		Get<AdStarter>("AdStarter").timerA = 1000;
		Engine.Run(90.1f);
		Engine.Click(460, 160);
		Assert.Contains("ad: banner hidden", Printed);
		Assert.NotNull(GameObject.Find("PlayButton"));
	}

	[Fact]
	public void PauseStopsTimeAndItsMenuReturnsToTheMenuWithAdsOff()
	{
		Campo();
		// The banner stays up, so its hiding comes from the pause menu's button.
		Get<AdStarter>("AdStarter").timerA = 1000;
		Engine.Run(1);
		Engine.Click(765, 445);
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("Back"));
		Engine.Click(340, 280);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("ad: banner hidden", Printed);
		Assert.NotNull(GameObject.Find("PlayButton"));
	}

	[Fact]
	public void PlayerTurnsRunsOnItsHalfAndKicksTheBall()
	{
		Campo();
		Engine.Frame();
		// The player turns to face -x, runs but stops by x 0, and kicks the ball toward -x.
		Press(-2, 0);
		var facing = GameObject.Find("Player").transform.rotation * new Vector3(0, 0, 1);
		Assert.Equal(-1, facing.x, 3);
		Engine.Run(1.5f);
		Assert.InRange(At("Player").x, -0.14f, 0);
		Assert.True(Ball.rigidbody.velocity.x < -5);
	}

	[Fact]
	public void OpponentChasesReturnsKicksAndBacksOff()
	{
		Campo(5);
		Engine.Frame();
		var rival = GameObject.Find("Oponente");
		// Difficulty 5 gives kick force 600, twice the 300 read with no difficulty saved.
		Assert.Equal(600, rival.GetComponent<Bouceobj>().esp);
		// At (-5, 5) the opponent chases at speed 24; at (5, 5) it moves back toward -x.
		Put(Ball, -5, 5);
		Engine.Frame();
		var chase = rival.rigidbody.velocity;
		Assert.Equal(24, chase.magnitude, 2);
		Assert.True(chase.x > 0 && chase.z > 0);
		Put(Ball, 5, 5);
		Engine.Frame();
		Assert.True(rival.rigidbody.velocity.x < 0);
		// A ball 0.9 ahead in x is kicked toward +x, and voltar is set a quarter second later.
		Put(Ball, rival.transform.position.x + 0.9f, rival.transform.position.z);
		Engine.Frame();
		Assert.True(Ball.rigidbody.velocity.x > 5);
		Engine.Run(0.25f);
		Assert.True(rival.GetComponent<Oponente>().voltar);
	}

	[Fact]
	public void BallBouncesOffEndAndSideWalls()
	{
		Campo();
		Engine.Frame();
		// Both throws reach a wall within half a second and reverse.
		Put(Ball, 0, 10, 0, 30);
		Engine.Run(0.5f);
		Assert.True(Ball.rigidbody.velocity.z < 0);
		Put(Ball, 17, 8, 30, 0);
		Engine.Run(0.5f);
		Assert.True(Ball.rigidbody.velocity.x < 0);
	}

	[Fact]
	public void FollowersTrackTheBallAndThePlayer()
	{
		Campo();
		Engine.Frame();
		Put(Ball, 3, 4);
		Engine.Frame();
		Assert.Equal(Ball.transform.position, At("BallFollower"));
		Press(5, 5);
		Engine.Run(0.5f);
		var player = GameObject.Find("Player").transform;
		var follower = GameObject.Find("PlayerFollower").transform;
		// The player follower copies the player's x, z and rotation.
		Assert.Equal(player.position.x, follower.position.x);
		Assert.Equal(player.position.z, follower.position.z);
		Assert.Equal(player.rotation, follower.rotation);
	}

	[Fact]
	public void EachMatchPicksAModePitchBallAndKit()
	{
		// Sixty matches give the random choice of mode, pitch, ball and kit many draws; each must
		// leave textures, and no exception text may print.
		for (int match = 0; match < 60; match++)
		{
			Campo();
			Engine.Frame();
			Assert.Contains(Engine.scene, g => g.name.StartsWith("ModoDeJogo") && g.name.EndsWith("(Clone)"));
			foreach (var g in new[] { GameObject.Find("Campo"), Ball, GameObject.Find("Player"), GameObject.Find("Oponente") })
				Assert.NotNull(g.renderer.material.mainTexture);
		}
		Assert.DoesNotContain("Exception", Printed);
	}
}
