/*
 * Drives one enemy or pickup object each frame, choosing its movement from its tag and name, and
 * removes it when it reaches a trigger tagged DestroyEnemyCol or when one of the public Hit
 * methods is called. Start fetches the Score, Game and AI components from the main camera, and
 * this class reads and writes them as shared state. While AI.randomnInstantiate is set, the object
 * either wanders between Game.randomMoveEnemyPos points or removes itself. Each Hit method spawns
 * a floating label and an effect at the object, then destroys the object after a short delay.
 */
using UnityEngine;
using System.Collections;

public class Enemy : MonoBehaviour
{
	/// <summary>
	/// Start overwrites this with a random whole number, so any Inspector value is replaced.
	/// </summary>
	public float NormalEnemyMoveSpeed;
	/// <summary>
	/// Speed for the red tags; Start does not touch it, so a value set right after spawning, as
	/// Game.InstantiateRedEnemy does, is kept.
	/// </summary>
	public float RedMoveSpeed;

	public GameObject HitFxGreen;
	public GameObject HitFxYellow;
	public GameObject HitFxBlue;
	public GameObject HitFxPink;
	public GameObject scoreFx;
	public GameObject HitFxRed;
	public GameObject hitFxWhite;
	public GameObject bulletScoreFx;

	public float thrust;

	public Score _score;
	public Game _game;
	public AI _gameAI;

	/// <summary>
	/// Seconds since the wander target was last chosen; it advances only while
	/// AI.randomnInstantiate is set.
	/// </summary>
	private float randomEnemyTargetTimer = 0f;
	/// <summary>
	/// Lets the white random-move branch run its one-time work on a single frame only.
	/// </summary>
	private bool whiteEnemyBool;

	private Transform targetForRandomMoveEnemyPos;

	// Use this for initialization
	void Start ()
	{
		// All three lookups go through the object tagged MainCamera, so that object must carry
		// Score, Game and AI components.
		_score = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Score> ();
		_game = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Game> ();
		_gameAI = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AI> ();
		// The int overload of Random.Range excludes the upper bound, so the speed is 5, 6 or 7
		// units per second.
		NormalEnemyMoveSpeed = Random.Range (5, 8);
		// Needs Game.randomMoveEnemyPos to hold at least one point.
		targetForRandomMoveEnemyPos = _game.randomMoveEnemyPos [0];
		whiteEnemyBool = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (_gameAI.randomnInstantiate) {
			randomEnemyTargetTimer += Time.deltaTime;
			// Every half second a new target is drawn from all of Game.randomMoveEnemyPos; with
			// four points the index is 0 to 3.
			if (randomEnemyTargetTimer > 0.5) {
				int index = Random.Range (0, _game.randomMoveEnemyPos.Length);
				targetForRandomMoveEnemyPos = _game.randomMoveEnemyPos [index];
				randomEnemyTargetTimer = 0f;
			}
		}

		// Objects Game throws from the sides are named sideEnemies; they skip the tag-based
		// movement below and are moved by their Rigidbody.
		if (gameObject.name != "sideEnemies") {

		if (gameObject.tag == "EnemyGreen" || gameObject.tag == "EnemyBlue" || gameObject.tag == "EnemyPink" || gameObject.tag == "EnemyYellow" || gameObject.tag == "EnemyWhite") {

			if (gameObject.name == "randomMoveEnemy") {
				if (gameObject.tag == "EnemyWhite") {
					// A white random-move enemy never moves; on its first frame it stops Game's
					// countdown and sets randomMoveEnemyBool so Game's timer toward the next
					// random-move spawn runs again.
					if (whiteEnemyBool) {
						_game.HideRandomnEnemyTimer ();
						_game.randomMoveEnemyBool = true;
						whiteEnemyBool = false;
					}
				} else {
					// Steps toward the current target at 20 units per second without overshooting
					// it.
					transform.position = Vector3.MoveTowards (transform.position, targetForRandomMoveEnemyPos.position, Time.deltaTime * 20f);
				}
				
			} else if (_gameAI.randomnInstantiate) {
				// Ordinary coloured enemies remove themselves while the random phase is on.
				StartCoroutine (DestroyGameObj ());
			} else {
				// Falls along its local down axis; the reset that follows pins the object to the z
				// = 0 plane.
				transform.Translate (Vector3.down * NormalEnemyMoveSpeed * Time.deltaTime);
				transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
			}
		} else if (gameObject.tag == "EnemyRed" || gameObject.tag == "EnemyRed2" || gameObject.tag == "EnemyRed3") {
			transform.Translate (Vector3.down * RedMoveSpeed * Time.deltaTime);
			transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
		} else if (gameObject.tag == "HeartPowerUp") {
			// Heart pickups fall at a fixed 6 units per second.
			transform.Translate (Vector3.down * 6f * Time.deltaTime);
			transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
		}

		} else {
			if (_gameAI.randomnInstantiate) {
				// Side enemies also remove themselves in the random phase; only z is pinned,
				// leaving x and y to physics.
				StartCoroutine (DestroyGameObj ());
			}
			transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
		}

	}

	void OnTriggerEnter (Collider col)
	{
		// Reaching this trigger removes the object; every tag except EnemyWhite and HeartPowerUp
		// also costs one life through Score.UpdateLifePoints(-1) and vibrates Android devices.
		if (col.gameObject.tag == "DestroyEnemyCol") {

			if (gameObject.tag != "EnemyWhite" && gameObject.tag != "HeartPowerUp") {
				Destroy (gameObject);
				
				if (Application.platform == RuntimePlatform.Android) {
					Handheld.Vibrate ();
				}
				_score.UpdateLifePoints (-1);
			} else {
				Destroy (gameObject);
			}
		}
	}

	/// <summary>
	/// Spawns the label with whatever text the prefab already holds.
	/// </summary>
	void scorePointsFx ()
	{

		Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity);
	}

	
	public void HitGreen ()
	{
		// The label text lives in a tk2dTextMesh on the first child of the spawned scoreFx; these
		// methods set only that text and do not change the score themselves.
		GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
		newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+50";
		Instantiate (HitFxGreen, gameObject.transform.position, Quaternion.identity);
		StartCoroutine (DestroyGameObj ());
	}

	public void HitBlue ()
	{
		GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
		newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+50";
		Instantiate (HitFxBlue, gameObject.transform.position, Quaternion.identity);
		StartCoroutine (DestroyGameObj ()); 
	}

	public void HitPink ()
	{
		// An object tagged BulletPowerUp gets a label picked by Score.PlayerScore bands: a score
		// of 1200 falls in 1000 to 1399 and shows +25, while 20000 shows +40.
		if (gameObject.tag != "BulletPowerUp") {
			GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
			newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+50";
		} else {
			if (_score.PlayerScore < 1000) {
				GameObject newScoreFx = Instantiate (bulletScoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
				newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+5";
			} else if (_score.PlayerScore >= 1000 && _score.PlayerScore < 1400) {
				GameObject newScoreFx = Instantiate (bulletScoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
				newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+25";
			} else if (_score.PlayerScore >= 1400 && _score.PlayerScore < 15500) {
				GameObject newScoreFx = Instantiate (bulletScoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
				newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+15";
			} else if (_score.PlayerScore > 15500) {
				GameObject newScoreFx = Instantiate (bulletScoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
				newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+40";
			}
		}
		
		Instantiate (HitFxPink, gameObject.transform.position, Quaternion.identity);
		StartCoroutine (DestroyGameObj ());
	}

	public void HitYellow ()
	{
		// Heart pickups show +1 instead of +50; both branches use the yellow effect.
		if (gameObject.tag != "HeartPowerUp") {
			GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
			newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+50";
			Instantiate (HitFxYellow, gameObject.transform.position, Quaternion.identity);
			StartCoroutine (DestroyGameObj ());
		} else if (gameObject.tag == "HeartPowerUp") {
			GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
			newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+1";
			Instantiate (HitFxYellow, gameObject.transform.position, Quaternion.identity);
			StartCoroutine (DestroyGameObj ());
		}
		
	}

		
	/// <summary>
	/// Shows -1 and vibrates on Android, so a white hit reads as a penalty.
	/// </summary>
	public void HitWhite ()
	{
		if (Application.platform == RuntimePlatform.Android) {
			Handheld.Vibrate ();
		}
		GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
		newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "-1";
		Instantiate (hitFxWhite, gameObject.transform.position, Quaternion.identity);
		StartCoroutine (DestroyGameObj ());
	}


	public void HitRed ()
	{
		// EnemyRed2 and EnemyRed3, the tags Game gives its multi-spawns, show +30; any other red
		// enemy shows +50.
		if (gameObject.tag == "EnemyRed2") {
			GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
			newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+30";
		} else if (gameObject.tag == "EnemyRed3") {
			GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
			newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+30";
		} else {
			GameObject newScoreFx = Instantiate (scoreFx, gameObject.transform.position, Quaternion.identity) as GameObject;
			newScoreFx.transform.GetChild (0).GetComponent<tk2dTextMesh> ().text = "+50";
		}
		Instantiate (HitFxRed, gameObject.transform.position, Quaternion.identity);
		StartCoroutine (DestroyGameObj ());
	}
		
	/// <summary>
	/// Waits 0.04 seconds of scaled time before destroying, so while Time.timeScale is 0 the object
	/// stays until play resumes.
	/// </summary>
	IEnumerator DestroyGameObj ()
	{
		yield return new WaitForSeconds (0.04f);
		Destroy (gameObject);
	}

}
