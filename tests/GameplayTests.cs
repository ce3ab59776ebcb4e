/*
 * Each test starts a fresh host through Play, which resets the engine, settings and input. It then
 * types host commands and checks three things: what show prints, which objects carry a tag, and
 * fields of the main camera's scripts. Clicks land at fixed points, so each test depends on where
 * the scenes place their buttons.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each thing the game does for a player, through the scenes that the example builds.
public class GameplayTests {
	/// <summary>
	/// These are the tags of every enemy kind, so Play.Tagged(EnemyTags) finds all enemies at once.
	/// </summary>
	static readonly string[] EnemyTags = { "EnemyGreen", "EnemyBlue", "EnemyPink", "EnemyYellow", "EnemyWhite", "EnemyRed", "EnemyRed2", "EnemyRed3" };

	[Fact]
	public void MenuSwarmFliesAndIsGoneWithinTenSeconds() {
		// Lifetimes are in tenths of a second and pooled over both seeds, since the closing
		// asserts need one short life and one long one.
		List<int> lifetimes = new List<int>();
		// Seed 1 picks the falling enemies, which reach the menu's collider; seed 6 the random movers, which time out.
		foreach (int seed in new[] { 1, 6 }) {
			Play play = new Play(seed: seed);
			Dictionary<GameObject, int> born = new Dictionary<GameObject, int>();
			for (int tenths = 0; tenths < 150; tenths++) {
				play.Do("wait 0.1");
				GameObject[] enemies = Play.Tagged(EnemyTags);
				foreach (GameObject enemy in enemies)
					born.TryAdd(enemy, tenths);
				// An enemy tracked earlier but no longer tagged in the scene is gone. ToList
				// copies the keys because the loop removes from born.
				foreach (GameObject gone in born.Keys.Except(enemies).ToList()) {
					lifetimes.Add(tenths - born[gone]);
					born.Remove(gone);
				}
				// No enemy still alive may be older than 101 tenths, which is ten seconds plus one
				// step.
				Assert.All(born.Values, birth => Assert.True(tenths - birth <= 101));
			}
		}
		// At least one enemy must go in under six seconds, and at least one must last about the
		// full ten.
		Assert.Contains(lifetimes, lifetime => lifetime < 60);
		Assert.Contains(lifetimes, lifetime => lifetime >= 99);
	}

	[Fact]
	public void MenuButtonsActOnRelease() {
		Play play = new Play();
		// A click is a move, a press and a release, each taking one frame. The buttons at (2.5,
		// -1) and (-2.5, -1) each print an open line through Application.OpenURL.
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.arcadeshooter", play.Do("click 2.5 -1"));
		Assert.Contains("open: https://twitter.com/intent/tweet?text=Play%20Arcade%20Shooter%20with%20me%21%20https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.example.arcadeshooter", play.Do("click -2.5 -1"));
		play.Do("click 0 -3");
		Assert.Null(play.Shown("soundOff"));
		Assert.Equal("on", PlayerPrefs.GetString("sound"));
		play.Do("escape");
		Assert.Equal("exit the game?", play.Shown("exitGamePopup"));
		play.Do("click -2.5 -5");
		Assert.Null(play.Shown("exitGamePopup"));
		// Escape again, then the button at (2.5, -5), reach Application.Quit. Play calls
		// Host.Command directly, so commands still run after Engine.quit is set.
		Assert.Contains("quit", play.Do("escape", "click 2.5 -5"));
		Assert.True(Engine.quit);
		// On the press alone the play button shrinks to 0.95 and the scene stays. Game loads at
		// the end of the release's frame, so the following show already names it.
		play.Do("mouse 0 2", "down");
		Assert.Equal(0.95f, Play.Camera<Navigation>().playButton.transform.localScale.x);
		Assert.Contains("scene Game", play.Do("up", "show"));
	}

	[Fact]
	public void InfoPausesTheFirstGameOnly() {
		Play play = new Play();
		// The first game stops time behind its info popup.
		Assert.Contains("scene Game, timeScale 0", play.Do("click 0 2", "wait 0.1", "show"));
		Assert.NotNull(play.Shown("infoPopup"));
		Assert.Contains("scene Game, timeScale 1", play.Do("click 0 -3", "show"));
		Assert.Null(play.Shown("infoPopup"));
		// With no bullets, a click at (0, 0) ends the game and (-2.5, -1) starts another, which
		// must not show the popup.
		Play.Camera<Score>().BulletPoints = 0;
		Assert.Contains("scene Game, timeScale 1", play.Do("click 0 0", "click -2.5 -1", "wait 0.1", "show"));
		Assert.Null(play.Shown("infoPopup"));
	}

	[Fact]
	public void PlayerAimsShootsAndMoves() {
		Play play = Play.Game();
		// Play.Game leaves 29 bullets, and this click spends one more, leaving 28.
		play.Do("click 3 0", "wait 0.2");
		Assert.Equal("28", play.Shown("bulletPointsText"));
		Vector3 shot = Play.Tagged("bullet").Single().transform.position;
		// The bullet must lie within 0.05 of the line from (0, -6) through the aimed point (3, 0),
		// whose slope is 6 / 3 = 2.
		Assert.True(shot.x > 1 && System.Math.Abs((shot.y + 6) / shot.x - 2) < 0.05f);
		// Holding right for 0.5 s, which is 30 frames, moves the player to x = 3, checked to one
		// decimal.
		play.Do("key right", "wait 0.5", "key none");
		Assert.Equal(3, Play.Camera<AI>()._player.transform.position.x, 1);
		// At 1400 points double bullets are fired; a tenth passes first so the new score takes
		// effect before the click. That one click costs two bullets, 28 to 26.
		Play.Camera<Score>().PlayerScore = 1400;
		play.Do("wait 0.1", "click 3 5", "wait 0.1");
		Assert.Contains(Play.Tagged("bullet"), bullet => bullet.name == "Doublebullets(Clone)");
		Assert.Equal("26", play.Shown("bulletPointsText"));
	}

	[Fact]
	public void AndroidJoysticksFireAndTurn() {
		Play play = Play.Game(android: true);
		Assert.Equal("30", play.Shown("bulletPointsText"));
		// A finger held on the right stick at (3, -6.5) for 0.5 s spends four bullets, 30 to 26,
		// without turning the player.
		play.Do("mouse 3 -6.5", "down", "wait 0.5", "up", "wait 0.1");
		Assert.Equal("26", play.Shown("bulletPointsText"));
		Assert.Equal(0, Play.Camera<AI>()._player.transform.eulerAngles.z);
		play.Do("mouse -2.5 -6", "down");
		// The left stick held up and right turns the player 45 degrees to the right.
		Assert.Equal(-45, Play.Camera<AI>()._player.transform.eulerAngles.z, 1);
		// Both thumbs held: every bullet leaves turned.
		GameObject[] before = Play.Tagged("bullet");
		// The move shifts only the pointer, and the left finger stays in Input.fingers. So down
		// adds a second finger on the right stick while the left one still turns the player.
		play.Do("mouse 3 -6.5", "down", "wait 0.5");
		GameObject[] turned = Play.Tagged("bullet").Except(before).ToArray();
		Assert.True(turned.Length >= 3);
		// Lying more than 0.5 from x = 0 shows that each new bullet travelled at an angle.
		Assert.All(turned, bullet => Assert.True(System.Math.Abs(bullet.transform.position.x) > 0.5f));
	}

	[Fact]
	public void ShootingAGreenEnemyScoresFifty() {
		Play play = Play.Game();
		Play.Place(Play.Camera<Game>().NormalEnemyPrefabs[0], 0, 3);
		play.Do("mouse 0 3", "click 0 3", "wait 0.6");
		// One hit gives 50 points, a +50 score effect, and one spent bullet, 29 to 28.
		Assert.Equal("50", play.Shown("ScoreText"));
		Assert.Equal("28", play.Shown("bulletPointsText"));
		Assert.Equal("+50", play.Shown("scoreFxText"));
		// Filtering by x = 0 ignores greens that the spawner made elsewhere.
		Assert.DoesNotContain(Play.Tagged("EnemyGreen"), enemy => enemy.transform.position.x == 0);
		// A bullet made on an enemy at the player's fire point starts before it is hit.
		Play.Place(Play.Camera<Game>().NormalEnemyPrefabs[0], 0, -5.2f);
		play.Do("click 0 3", "wait 0.1");
		Assert.Equal("100", play.Shown("ScoreText"));
	}

	[Fact]
	public void PassingAThousandSwitchesSpawnersAndDropsAHeart() {
		Play play = Play.Game();
		Game game = Play.Camera<Game>();
		Assert.True(game.spawnNormalEnemy && !game.spawnSideEnemy && game.NormalInsTimerLimit == 1.5f);
		// Going past 1000 drops a heart within a frame, resets playerScore2 to 0, and raises the
		// normal timer limit to 6.
		Play.Camera<Score>().UpdateScore(1050);
		play.Do("wait 0.1");
		Assert.Single(Play.Tagged("HeartPowerUp"));
		Assert.Equal(0, Play.Camera<Score>().playerScore2);
		Assert.Equal(6, game.NormalInsTimerLimit);
		play.Do("wait 6");
		Assert.NotEmpty(Play.Tagged("BulletPowerUp"));
	}

	[Fact]
	public void EnemiesAtTheBottomCostLivesAndABulletWithNoneLeftEndsTheGame() {
		Play play = Play.Game();
		// An enemy at y = -8.5 is past the bottom and costs one of the three lives within 0.2 s.
		Play.Place(Play.Camera<Game>().NormalEnemyPrefabs[0], 0, -8.5f);
		play.Do("wait 0.2");
		Assert.Equal("2", play.Shown("LifePointsText"));
		// The click fires the last bullet. Half a second later the game is still on, and two
		// seconds after the click it is over.
		Play.Camera<Score>().BulletPoints = 1;
		play.Do("click 0 5", "wait 0.5");
		Assert.Null(play.Shown("gameOverPopup"));
		play.Do("wait 1.5");
		Assert.Equal("game over", play.Shown("gameOverPopup"));
	}

	[Fact]
	public void BonusRoundBringsOneMoverAtATime() {
		Play play = Play.Game();
		Score score = Play.Camera<Score>();
		score.PlayerScore = 15000;
		score.BulletPoints = 20;
		// After 2.2 s the round has one mover, a 15 s countdown and 3 bullets.
		play.Do("wait 2.2");
		GameObject mover = Play.Tagged(EnemyTags).Single();
		Assert.Equal("randomMoveEnemy", mover.name);
		Assert.Equal("15", play.Shown("timerCount"));
		Assert.Equal("3", play.Shown("bulletPointsText"));
		// A player bullet placed on the mover hits it: the mover and the countdown go, and 50
		// points are added.
		Play.Place(Play.Camera<AI>()._player.fireBall, mover.transform.position.x, mover.transform.position.y);
		play.Do("wait 0.1");
		Assert.Empty(Play.Tagged(EnemyTags));
		Assert.Null(play.Shown("timerCount"));
		Assert.Equal(15050, score.PlayerScore);
		play.Do("wait 2.2");
		Assert.Single(Play.Tagged(EnemyTags));
		// At 15500 points the display shows again the 20 bullets held before the round.
		score.PlayerScore = 15500;
		play.Do("wait 0.1");
		Assert.Equal("20", play.Shown("bulletPointsText"));
	}

	[Fact]
	public void LastLifeShowsGameOverAndSavesTheBest() {
		Play play = Play.Game();
		Score score = Play.Camera<Score>();
		score.UpdateScore(150);
		score.LifePoints = 1;
		Play.Place(Play.Camera<Game>().NormalEnemyPrefabs[0], 0, -8.5f);
		Assert.Contains("log: ad stand-in: ShowFullScreenAd", play.Do("wait 0.2"));
		Assert.Equal("game over", play.Shown("gameOverPopup"));
		Assert.Null(play.Shown("leftJoystick"));
		Assert.Equal(150, PlayerPrefs.GetInt("BestScore"));
		Assert.Equal("150", play.Shown("bestScoreText"));
		play.Do("click -2.5 -1", "wait 0.1");
		Assert.Equal("0", play.Shown("ScoreText"));
		Assert.Null(play.Shown("gameOverPopup"));
		// Running out of bullets ends this game too, and (2.5, -1) on its popup returns to the
		// menu.
		Play.Camera<Score>().BulletPoints = 0;
		Assert.Contains("scene Menu", play.Do("click 0 0", "click 2.5 -1", "show"));
	}

	[Fact]
	public void ReachingTwentyFiveThousandCompletesTheGame() {
		Play play = Play.Game();
		Play.Camera<Score>().PlayerScore = 25000;
		Assert.Contains("scene Game, timeScale 0", play.Do("wait 0.1", "show"));
		Assert.Equal("game completed", play.Shown("gameCompletedPopup"));
	}

	[Fact]
	public void PauseStopsAndStartsTime() {
		Play play = Play.Game();
		// The button at (4.5, 6.5) stops time and swaps the pause object for Play_pause. A second
		// click restores both.
		Assert.Contains("scene Game, timeScale 0", play.Do("click 4.5 6.5", "show"));
		Assert.NotNull(play.Shown("Play_pause"));
		Assert.Null(play.Shown("pause"));
		Assert.Contains("scene Game, timeScale 1", play.Do("click 4.5 6.5", "show"));
		Assert.NotNull(play.Shown("pause"));
	}

	[Fact]
	public void SharingFromTheGameOpensScoreAndCompletionLinks() {
		Play play = Play.Game();
		Score score = Play.Camera<Score>();
		score.UpdateScore(150);
		score.BulletPoints = 0;
		Assert.Contains("open: https://twitter.com/intent/tweet?text=I%20scored%20150%20in%20Arcade%20Shooter%21%20https%3A%2F%2Fplay.google.com", play.Do("click 0 0", "click 0 -3"));
		play.Do("click -2.5 -1", "wait 0.1");
		Play.Camera<Score>().PlayerScore = 25000;
		// After a restart, completing the game makes the same button share the completion text
		// instead.
		Assert.Contains("open: https://twitter.com/intent/tweet?text=I%20completed%20Arcade%20Shooter%21", play.Do("wait 0.1", "click 0 -3"));
	}
}
