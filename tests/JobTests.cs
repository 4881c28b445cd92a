/*
 * Drives Engine with the same text lines as the program and checks game rules through its fields
 * and the static Score, PlayerPrefs and Time. Each test gets a new instance whose constructor
 * resets the score and stored best and then loads Main. Play feeds its lines as frames, one per
 * line.
 */
using UnityEngine;
using Xunit;

// The engine's state is static: one class, so the tests run in turn.
public class JobTests {

	Engine engine = new();

	public JobTests () {
		Score.score = 0;
		// Resetting before Load makes the record label start at "SCORE: 0".
		PlayerPrefs.SetInt("Score", 0);
		engine.Load("Main");
	}

	void Play (params string[] lines) {
		foreach(var line in lines){
			engine.Frame(line);
		}
	}

	[Fact]
	public void HopsOnlyWhenNotRising () {
		Rigidbody body = engine.jump.rigidbody;
		Play("space");
		Assert.Equal(3, body.velocity.y);
		Assert.Equal(new Vector3(99, 270, 90), engine.jump.transform.rotation.eulerAngles);
		// Gravity has already taken 0.1962 off, so a second press while rising must not restore 3.
		Play("space touch");
		Assert.True(body.velocity.y < 3);
		while(body.velocity.y >= 0){
			Play("");
		}
		// Tilt follows the fall speed, e.g. vy -0.1 gives 89.7.
		Assert.Equal(90 + 3 * body.velocity.y, engine.jump.transform.rotation.eulerAngles.x, 3);
		Play("touch");
		Assert.Equal(3, body.velocity.y);
	}

	[Fact]
	public void OnlyThePlayerScoresInTheGap () {
		// "tope" reaches Score too, but only the player's two gap contacts count.
		Play("gap", "gap", "tope");
		Score score = engine.score;
		Assert.Equal(2, Score.score);
		Assert.All(new[] { score.scoret, score.scoret2, score.scoret3, score.scoret4, score.scoret5 }, label => Assert.Equal("2", label.text));
	}

	[Fact]
	public void ACrashKeepsOnlyABetterScoreAndStartsAgain () {
		Play("gap", "tope");
		Assert.Equal(1, Score.score);
		Play("pipe");
		Assert.Equal("SCORE: 1", engine.record.scoregui.text);
		// A better run raises the record and resets the score, and the later 1-point crashes leave
		// the stored best at 2.
		Play("gap", "gap", "ground");
		Assert.Equal("SCORE: 2", engine.record.scoregui.text);
		Assert.Equal(0, Score.score);
		Play("gap", "ground", "gap", "pipe");
		Assert.Equal(2, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void TheBestScoreIsShownAtStart () {
		Assert.Equal("SCORE: 0", engine.record.scoregui.text);
		PlayerPrefs.SetInt("Score", 5);
		// Start reads the stored best again on reload.
		engine.Load("Main");
		Assert.Equal("SCORE: 5", engine.record.scoregui.text);
	}

	[Fact]
	public void ATouchOnTheTitleLoadsMain () {
		engine.Load("Title");
		// A key alone is not a touch on the title.
		Play("space");
		Assert.Equal("Title", engine.scene);
		Play("touch");
		Assert.Equal("Main", engine.scene);
	}

	[Fact]
	public void ObstaclesComeBackAtARandomHeight () {
		Transform obstacle = engine.die2.transform, gap = engine.score.transform;
		Assert.NotEqual(0, obstacle.localPosition.y);
		Assert.InRange(obstacle.localPosition.y, -2.8f, 0.3f);
		for(int i = 0; i < 20; i++){
			Play("tope");
			Assert.Equal(13, obstacle.localPosition.x);
			Assert.Equal(17, gap.localPosition.x);
			Assert.InRange(gap.localPosition.y, -2.8f, 0.3f);
		}
	}

	[Fact]
	public void SceneryMoves () {
		engine.cloud.transform.rotation.eulerAngles.z = 90;
		Play("", "");
		Assert.Equal(1, engine.cloud.rigidbody.velocity.y, 3);
		// Two 0.02 frames giving 0.16 means 4 degrees per second.
		Assert.Equal(0.16f, engine.shine.transform.rotation.eulerAngles.z, 3);
		// Time.time carries over from earlier frames, so the expected offset is computed from it.
		Assert.Equal(new Vector2(Time.time * 0.001f, -0.2f), engine.floor.renderer.material.mainTextureOffset);
	}
}
