/*
 * These tests reach into the game's scripts more directly: most start from Play.Game, then call
 * Score's methods, set its fields or place prefabs, and read what show prints. Play.Shoot puts a
 * player bullet right on a placed prefab, so the hit lands within a frame.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The rules and branches that the gameplay rests on, related cases grouped.
public class RuleTests {
	[Fact]
	public void ScoreCountsBulletsAndLivesAndEndsTheGameOnceAtNoLives() {
		Play play = Play.Game();
		Score score = Play.Camera<Score>();
		// Play.Game leaves 29 bullets, so adding 5 and taking 2 gives 32.
		score.UpdateBulletPoints("Add", 5);
		score.UpdateBulletPoints("Substract", 2);
		Assert.Equal("32", play.Shown("bulletPointsText"));
		// Three lives less two leaves one and no game over. The next -1 ends the game, and the one
		// after leaves 0 and asks for no second ad.
		score.UpdateLifePoints(-2);
		Assert.Null(play.Shown("gameOverPopup"));
		score.UpdateLifePoints(-1);
		score.UpdateLifePoints(-1);
		Assert.Single(Regex.Matches(play.Printed, "ShowFullScreenAd"));
		Assert.Equal("0", play.Shown("LifePointsText"));
		Assert.Equal("game over", play.Shown("gameOverPopup"));
	}

	[Fact]
	public void AiSwitchesSpawnersByScoreBand() {
		Play play = Play.Game();
		Game game = Play.Camera<Game>();
		Player player = Play.Camera<AI>()._player;
		(int score, bool normal, bool side, bool red, bool below, bool multiple)[] bands = {
			(0, true, false, false, false, false), (700, true, true, false, false, false), (1400, true, true, false, false, true),
			(4500, false, false, true, false, false), (7400, false, false, false, true, false), (16000, true, true, false, false, true) };
		// Each band's score is set and three frames run. The spawner flags and the multiple-shot
		// flag must then match the band's tuple as a whole.
		foreach (var band in bands) {
			Play.Camera<Score>().PlayerScore = band.score;
			play.Do("wait 0.05");
			Assert.Equal(band, (band.score, game.spawnNormalEnemy, game.spawnSideEnemy, game.spawnRedEnemy, game.spawnbelowEnemy, player.shootMultipleBullets));
		}
	}

	[Fact]
	public void RedEnemiesSplitIntoTwoThenThree() {
		Play play = Play.Game();
		// A red enemy scores 30 and splits into two EnemyRed2. Hitting one of those adds 30 more
		// and leaves three EnemyRed3.
		Play.Shoot(Play.Camera<Game>().RedEnemyPrefabs[0], 0, 2);
		play.Do("wait 0.5");
		Assert.Equal("30", play.Shown("ScoreText"));
		Assert.Equal(2, Play.Tagged("EnemyRed2").Length);
		Vector3 red2 = Play.Tagged("EnemyRed2")[0].transform.position;
		Play.Place(Play.Camera<AI>()._player.fireBall, red2.x, red2.y);
		play.Do("wait 0.1");
		Assert.Equal("60", play.Shown("ScoreText"));
		Assert.Equal(3, Play.Tagged("EnemyRed3").Length);
	}

	[Fact]
	public void PowerUpsAddBulletsByScoreBandAndHeartsAndWhitesChangeLives() {
		Play play = Play.Game();
		Score score = Play.Camera<Score>();
		Game game = Play.Camera<Game>();
		// A power-up's bullets depend on the score band, and the count also drops by one: 29
		// becomes 33 in the first band.
		foreach ((int band, int added, string shown) in new[] { (0, 5, "+5"), (1000, 25, "+25"), (1400, 15, "+15") }) {
			score.PlayerScore = band;
			int before = score.BulletPoints;
			GameObject powerUp = Play.Shoot(game.BulletsPowerUp, 0, 2);
			play.Do("wait 0.1");
			Assert.Equal("bulletPowerUp", powerUp.GetComponent<tk2dSpriteAnimator>().clip);
			Assert.Equal(before - 1 + added, score.BulletPoints);
			Assert.Equal(shown, play.Shown("scoreFxText"));
			play.Do("wait 1.5");
		}
		int lives = score.LifePoints;
		// A heart adds a life, and the fifth normal enemy prefab takes it back without adding
		// score.
		Play.Shoot(game.lifePowerUp, 0, 2);
		play.Do("wait 0.1");
		Assert.Equal(lives + 1, score.LifePoints);
		Play.Shoot(game.NormalEnemyPrefabs[4], 0, 2);
		play.Do("wait 0.1");
		Assert.Equal(lives, score.LifePoints);
		Assert.Equal("0", play.Shown("ScoreText"));
	}

	[Fact]
	public void HitEffectsSoundOnlyWhenSoundIsOnAndGoAfterTheirTime() {
		Play play = Play.Game();
		Play.Shoot(Play.Camera<Game>().NormalEnemyPrefabs[0], 0, 2);
		play.Do("wait 0.1");
		// Sound is off in a new game, so the hit effect plays at volume 0.
		Assert.Equal(0, Play.Tagged("HitFx").Single().GetComponent<AudioSource>().volume);
		play = new Play();
		// On a new host, (0, -3) on the menu turns sound on before play, so the hit effect plays
		// at 0.5.
		play.Do("click 0 -3", "click 0 2", "click 0 -3", "wait 1.2");
		Play.Shoot(Play.Camera<Game>().NormalEnemyPrefabs[0], 0, 2);
		play.Do("wait 0.1");
		Assert.Equal(0.5f, Play.Tagged("HitFx").Single().GetComponent<AudioSource>().volume);
		// Score effects are gone 1.5 s after the hit, and hit effects by 3 s.
		play.Do("wait 1.5");
		Assert.Empty(Play.Tagged("scoreFx"));
		Assert.NotEmpty(Play.Tagged("HitFx"));
		play.Do("wait 1.5");
		Assert.Empty(Play.Tagged("HitFx"));
	}

	[Fact]
	public void BonusRoundTakesALifeWhenTimeOrBulletsRunOut() {
		Play play = Play.Game();
		Score score = Play.Camera<Score>();
		score.PlayerScore = 15000;
		// The round starts after 2.2 s. When its 15 s run out, a life goes and the countdown
		// starts again at 15.
		play.Do("wait 2.2", "wait 15");
		Assert.Equal("2", play.Shown("LifePointsText"));
		Assert.Equal("15", play.Shown("timerCount"));
		// With no bullets in the round, a click costs a life and refills 3 bullets.
		score.BulletPoints = 0;
		play.Do("click 0 0");
		Assert.Equal("1", play.Shown("LifePointsText"));
		Assert.Equal("3", play.Shown("bulletPointsText"));
		Assert.Null(play.Shown("gameOverPopup"));
		score.BulletPoints = 0;
		play.Do("click 0 0");
		Assert.Equal("game over", play.Shown("gameOverPopup"));
		// Once the game is over, neither a click on the popup nor the countdown takes a life below 0.
		Assert.DoesNotContain("ad stand-in", play.Do("click 0 0", "wait 16"));
		Assert.Equal("0", play.Shown("LifePointsText"));
		// With one life left, the countdown running out ends the game at 0 lives.
		play = Play.Game();
		score = Play.Camera<Score>();
		score.PlayerScore = 15000;
		score.LifePoints = 1;
		play.Do("wait 2.2", "wait 16");
		Assert.Equal("game over", play.Shown("gameOverPopup"));
		Assert.Equal("0", play.Shown("LifePointsText"));
	}

	[Fact]
	public void NoAdIsAskedForWhenAdsAreRemoved() {
		Play play = Play.Game();
		PlayerPrefs.SetString("removeAds", "true");
		Play.Camera<Score>().BulletPoints = 0;
		// A removeAds setting of "true" skips the ad, but the game still ends.
		Assert.DoesNotContain("ad stand-in", play.Do("click 0 0"));
		Assert.Equal("game over", play.Shown("gameOverPopup"));
	}

	[Fact]
	public void AnEnemyAtTheBottomVibratesOnAndroid() {
		Play play = Play.Game(android: true);
		Play.Place(Play.Camera<Game>().NormalEnemyPrefabs[0], 0, -8.5f);
		// On Android, an enemy past the bottom also vibrates.
		Assert.Contains("vibrate", play.Do("wait 0.2"));
	}
}
