/*
 * Keeps the player's score, bullets and lives, and rewrites each one's text mesh whenever it
 * changes; when lives drop from above zero to zero or below, it calls GameOverr.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
	public int PlayerScore;
	public int playerScore2;
	public int BulletPoints = 30;
	public int LifePoints = 3;

	public tk2dTextMesh ScoreText;
	public tk2dTextMesh bulletPointsText;
	public tk2dTextMesh LifePointsText;

	public GameOver _gameOver;

	// Use this for initialization
	void Start ()
	{
		ScoreText.text = PlayerScore.ToString ();
		bulletPointsText.text = BulletPoints.ToString ();
		LifePointsText.text = LifePoints.ToString ();
	}

	public void UpdateScore (int points)
	{
		PlayerScore += points;
		playerScore2 += points;
		ScoreText.text = PlayerScore.ToString ();
	}

	/// <summary>
	/// Only the exact strings "Add" and "Substract" change the count; any other operation just
	/// rewrites the text.
	/// </summary>
	public void UpdateBulletPoints (string operation, int points)
	{
		if (operation == "Add") {
			BulletPoints += points;
		} else if (operation == "Substract") {
			BulletPoints -= points;
		}
		bulletPointsText.text = BulletPoints.ToString ();
	}

	/// <summary>
	/// The guard allows one game-over: at 1 life, -1 gives 0 and calls GameOverr, and any later
	/// call returns at once.
	/// </summary>
	public void UpdateLifePoints (int points)
	{
		if (LifePoints <= 0) {
			return;
		}
		LifePoints += points;
		LifePointsText.text = LifePoints.ToString ();
		if (LifePoints <= 0) {
			_gameOver.GameOverr ();
		}
	}

	/// <summary>
	/// Bullets and lives are left as they are.
	/// </summary>
	public void ResetScore ()
	{
		PlayerScore = 0;
		playerScore2 = 0;
		ScoreText.text = PlayerScore.ToString ();
	}
}
