/*
 * Further Game-based tests: defaults, missed presses, draws and losses, pause, ball limits and the
 * opponent without a ball.
 */
using UnityEngine;
using Xunit;

public class Rules : Game
{
	[Fact]
	public void MissingDifficultyKeepsTheInspectorSpeedAndForce()
	{
		Campo();
		Engine.Frame();
		// With no difficulty saved the opponent keeps speed 4 and force 300.
		Assert.Equal(4, Get<Oponente>("Oponente").moveSpeed);
		Assert.Equal(300, Get<Bouceobj>("Oponente").esp);
	}

	[Fact]
	public void PressOutsideEveryButtonDoesNothing()
	{
		Engine.StartGame("Menu");
		Engine.Run(2);
		// A touch missing every button changes no scene and moves no panel.
		Engine.Click(400, 440, true);
		Engine.Run(1);
		Assert.Equal(1, Count("scene:"));
		Assert.False(Engine.quit);
		Assert.DoesNotContain("open:", Printed);
		Assert.Equal(-1, At("SelectDificult").x);
		Assert.Equal(0.35f, At("Placares").y);
	}

	[Fact]
	public void DrawAndLossAreRecorded()
	{
		Campo();
		Engine.Run(90.1f);
		Assert.NotNull(GameObject.Find("Draw"));
		Assert.Null(GameObject.Find("Win"));
		Assert.Equal(1, PlayerPrefs.GetInt("Empates"));
		Campo();
		Engine.Frame();
		// The only goal, at x 19, is the opponent's, so this match is lost.
		Score(19);
		Engine.Run(89);
		Assert.NotNull(GameObject.Find("Loose"));
		Assert.Null(GameObject.Find("Draw"));
		Assert.Equal(1, PlayerPrefs.GetInt("Derrotas"));
	}

	[Fact]
	public void BackOrASecondPauseResumesAndTheClockHoldsMeanwhile()
	{
		Campo();
		Engine.Run(1);
		Engine.Click(765, 445);
		Engine.Run(1);
		// The clock holds at 1 through a paused second.
		Assert.Equal("1", Get<GUIText>("Clock").text);
		Engine.Click(460, 280);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("Back"));
		Engine.Click(765, 445);
		// Pausing twice resumes without leaving a Menu.
		Engine.Click(765, 445);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("Menu"));
	}

	[Fact]
	public void BallIsClampedAtTheEndsAndAtTheSideWalls()
	{
		Campo();
		Engine.Frame();
		// z -14 clamps to -12.5; x 19.8 at z 8 clamps to 19.5.
		Put(Ball, 0, -14);
		Engine.Frame();
		Assert.Equal(-12.5f, Ball.transform.position.z);
		Put(Ball, 19.8f, 8);
		Engine.Frame();
		Assert.Equal(19.5f, Ball.transform.position.x);
	}

	[Fact]
	public void OpponentGoesBackToItsLineWhileNoBallIsOnThePitch()
	{
		Campo();
		Engine.Frame();
		Put(Ball, 19, 0);
		Engine.Run(0.3f);
		Assert.Null(Ball);
		// With no ball, the opponent walks back past x -12 without errors.
		Assert.True(At("Oponente").x < -12);
		Assert.DoesNotContain("Exception", Printed);
	}
}
