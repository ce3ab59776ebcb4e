/*
 * Spawns and paces everything in a round from a set of frame timers, and runs the countdown for
 * the random-move phase. Each Update adds Time.deltaTime to every timer whose flag is set; when a
 * timer passes its limit it spawns falling enemies, red enemies, thrown enemies, bullet pickups or
 * a random-move enemy and goes back to zero. The random-move phase starts when
 * randomMoveEnemyTimer passes its limit: a randomMoveEnemy appears and a 15 second countdown runs,
 * costing a life each time it expires, until Enemy calls HideRandomnEnemyTimer. Score and AI are
 * read as shared state, and GameOver is told when lives run out.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
	public GameObject[] NormalEnemyPrefabs;
	public GameObject[] RedEnemyPrefabs;
	
	public Transform[] NormalInstantiatePos;
	public Transform[] RedInstantiatePos;

	public GameObject[] ThrowingEnemies;
		
	public Transform[] ThrowEnemyPositions1;
	public Transform[] ThrowEnemyPositions2;
	public Transform[] ThrowEnemyPositions3;

	public GameObject BulletsPowerUp;
        
	public Transform[] BulletsPointOfGen;

	public Transform[] randomMoveEnemyPos;

	public GameObject lifePowerUp;

	public Score _score;
	public GameOver _gamescore;
	public AI _gameAI;
	
	/// <summary>
	/// Seconds since the last red spawn; it advances only while spawnRedEnemy is set.
	/// </summary>
	public float RedTimer = 0;
	public float NormalInsTimerLimit;
	private float NormalEntimer = 0;

	public float RedInsTimerLimit;
    
	private float ThrowEnemyTimer = 0;
	public float ThrowEnemyTimerLimit;
	/// <summary>
	/// Throw strength rolled at the start of each throw method and used only within that call.
	/// </summary>
	private float ThrowThrust;

	private float ThrowBelowEnemyTimer = 0f;
	public float ThrowBelowEnemyTimerLimit;

	private float bulletBoostTimer = 0f;
	public float bulletBoostTimerLimit;

	private float randomMoveEnemyTimer = 0f;
	public float randomMoveEnemyLimit;



	public bool spawnNormalEnemy = false;
	public bool spawnRedEnemy = false;
	public bool spawnSideEnemy = false;
	public bool spawnbelowEnemy = false;

	/// <summary>
	/// Set by Enemy when a white random-move enemy appears and cleared when the phase starts; only
	/// while it is true does randomMoveEnemyTimer advance.
	/// </summary>
	public bool randomMoveEnemyBool = false;
	
	public GameObject randomEnemyTimerText;
	/// <summary>
	/// Seconds left in the random-move countdown; set to 15 here, on each expiry and by
	/// HideRandomnEnemyTimer.
	/// </summary>
	public float randomEnemyTimer;
	/// <summary>
	/// While true and lives remain, Update runs and shows the countdown.
	/// </summary>
	public bool randomnEnemyActive = false;
	
	public GameObject background;
	public float bgOffset;


	// Use this for initialization
	void Start ()
	{
		randomEnemyTimer = 15;
		randomEnemyTimerText.SetActive (false);

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Scrolls the background texture upward at bgOffset per second of total scaled time, so
		// the scroll also halts while paused.
		background.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, Time.time * bgOffset);
		if (spawnNormalEnemy) {
			NormalEntimer = NormalEntimer + Time.deltaTime;
		}
		
		if (spawnRedEnemy) {
			RedTimer = RedTimer + Time.deltaTime;
		}
		
		
		if (spawnSideEnemy) {
			ThrowEnemyTimer += Time.deltaTime;
		}
		if (spawnbelowEnemy) {
			ThrowBelowEnemyTimer += Time.deltaTime;
		}

		if (randomMoveEnemyBool) {
			randomMoveEnemyTimer += Time.deltaTime;
		}

		
		// The countdown runs only while lives remain above zero.
		if (randomnEnemyActive && _score.LifePoints > 0) {
			randomEnemyTimer -= Time.deltaTime;
			
			// Rounding up keeps the shown number at 1 until the timer reaches 0: 0.3 seconds shows
			// 1, and -0.01 rounds to 0 and counts as expiry.
			int _randomEnemyTimer = Mathf.CeilToInt (randomEnemyTimer);
			randomEnemyTimerText.SetActive (true);
			randomEnemyTimerText.transform.GetChild (1).GetComponent<tk2dTextMesh> ().text = _randomEnemyTimer.ToString ();
			
			if (_randomEnemyTimer == 0) {
                // On the last life the game ends instead of restarting the countdown; otherwise
                // one life is taken, the countdown restarts at 15 and bullets refill to 3.
                if (_score.LifePoints == 1)
                {
                    _score.LifePoints = 0;
                    _score.LifePointsText.text = _score.LifePoints.ToString();
                    _gamescore.GameOverr();
                }
                else
                {
                    _score.LifePoints = _score.LifePoints - 1;
                    _score.LifePointsText.text = _score.LifePoints.ToString();
                    randomEnemyTimer = 15f;
                    randomEnemyTimerText.transform.GetChild(1).GetComponent<tk2dTextMesh>().text = "15";
                    _score.BulletPoints = 3;
                    _score.bulletPointsText.text = _score.BulletPoints.ToString();
                }
			}
		}

		// Advances every frame, but a pickup spawns only outside the random phase, so a timer
		// already past its limit spawns on the first frame after the phase ends.
		bulletBoostTimer += Time.deltaTime;

		// Spawn checks run after every timer has advanced for this frame.
		if (NormalEntimer > NormalInsTimerLimit) {
			
			InstantiateNormalEnemy (1);// Setting count 1 to instantiate single enemy
			NormalEntimer = 0f;
		}

		if (RedTimer > RedInsTimerLimit) {
			// Setting count 0 to instantiate single enemy
			InstantiateRedEnemy (0);

			RedTimer = 0f;
		}
		
		if (ThrowEnemyTimer > ThrowEnemyTimerLimit) {
			// Int range 1 to 9: the four even values throw from the right, the five odd values
			// from the left.
			int rand = Random.Range (1, 10);
			if (rand % 2 == 0) {
				ThrowFromRight ();
				ThrowEnemyTimer = 0f;
			} else {
				ThrowFromLeft ();
				ThrowEnemyTimer = 0f;
			}
		}

		if (bulletBoostTimer > bulletBoostTimerLimit && !_gameAI.randomnInstantiate) {
			InstantiateBulletPowerUp ();
		}
		
		
		if (ThrowBelowEnemyTimer > ThrowBelowEnemyTimerLimit) {
			
			ThrowFromBelow ();
			ThrowBelowEnemyTimer = 0f;
		}
		
		// Starts the random phase: spawns the wandering enemy, shows the countdown, stops
		// randomMoveEnemyTimer until Enemy sets randomMoveEnemyBool again, and refills bullets to
		// 3.
		if (randomMoveEnemyTimer > randomMoveEnemyLimit) {
			instantiateRandomMovEnemy ();
			randomnEnemyActive = true;
			randomMoveEnemyTimer = 0;
			randomEnemyTimerText.SetActive (true);
			randomMoveEnemyBool = false;
			_score.BulletPoints = 3;
            _score.bulletPointsText.text = "3";
		}

        // playerScore2 works as a separate counter: each time it passes 1000 a life pickup spawns
        // and the counter restarts from 0.
        if (_score.playerScore2 > 1000)
        {
            int rand = Random.Range(0, NormalInstantiatePos.Length - 1);
            Instantiate(lifePowerUp, NormalInstantiatePos[rand].position, NormalInstantiatePos[rand].rotation);
			_score.playerScore2 = 0;
        }

	}
	
	/// <summary>
	/// Called by Enemy when a white random-move enemy appears; restores the full 15 seconds, hides
	/// the text and stops the countdown.
	/// </summary>
	public void HideRandomnEnemyTimer ()
	{
		randomEnemyTimer = 15;
		randomEnemyTimerText.SetActive (false);
		randomnEnemyActive = false;
	}
	
	void InstantiateBulletPowerUp ()
	{
		int rand = Random.Range (0, NormalInstantiatePos.Length - 1);
		Instantiate (BulletsPowerUp, BulletsPointOfGen [rand].position, BulletsPointOfGen [rand].rotation);
		// Resetting here means the interval restarts only once a pickup has actually spawned.
		bulletBoostTimer = 0;
	}

	void ThrowFromLeft ()
	{
		// Int overload, so thrust is 30 to 34; a thrust of 32 gives a force of (90, 64, 0),
		// pushing right and up from the left spawn points.
		ThrowThrust = Random.Range (30, 35);
		// Position and rotation come from two separate random picks in ThrowEnemyPositions1.
		GameObject ThrowEnemy = Instantiate (ThrowingEnemies  [Random.Range (0, ThrowingEnemies.Length - 1)], ThrowEnemyPositions1 [Random.Range (0, ThrowEnemyPositions1.Length - 1)].position, ThrowEnemyPositions1 [Random.Range (0, ThrowEnemyPositions1.Length - 1)].rotation) as GameObject;
		ThrowEnemy.GetComponent<Rigidbody> ().AddForce (90f, 2 * ThrowThrust, 0f);
		ThrowEnemy.GetComponent<Rigidbody> ().useGravity = true;
		// This name makes Enemy.Update leave x and y to physics.
		ThrowEnemy.name = "sideEnemies";
	}

	void ThrowFromRight ()
	{
		ThrowThrust = Random.Range (30, 35);
		GameObject ThrowEnemy = Instantiate (ThrowingEnemies [Random.Range (0, ThrowingEnemies.Length - 1)], ThrowEnemyPositions2 [Random.Range (0, ThrowEnemyPositions2.Length - 1)].position, ThrowEnemyPositions2 [Random.Range (0, ThrowEnemyPositions2.Length - 1)].rotation) as GameObject;
		// Mirrors ThrowFromLeft, with a leftward push from ThrowEnemyPositions2.
		ThrowEnemy.GetComponent<Rigidbody> ().AddForce (-90f, 2 * ThrowThrust, 0f);
		ThrowEnemy.GetComponent<Rigidbody> ().useGravity = true;
		ThrowEnemy.name = "sideEnemies";
	}

	void ThrowFromBelow ()
	{
		// Thrust is 80 to 99, giving a straight upward force of 160 to 198.
		ThrowThrust = Random.Range (80, 100);
		GameObject ThrowEnemy = Instantiate (ThrowingEnemies [Random.Range (0, ThrowingEnemies.Length - 1)], ThrowEnemyPositions3 [Random.Range (0, ThrowEnemyPositions3.Length - 1)].position, ThrowEnemyPositions3 [Random.Range (0, ThrowEnemyPositions3.Length - 1)].rotation) as GameObject;
		ThrowEnemy.GetComponent<Rigidbody> ().AddForce (0, 2 * ThrowThrust, 0f);
		// The name is left unchanged here, so an Enemy on this object still applies its tag-based
		// movement alongside gravity.
		ThrowEnemy.GetComponent<Rigidbody> ().useGravity = true;
	}

	void instantiateRandomMovEnemy ()
	{
		int randNumPos = Random.Range (0, randomMoveEnemyPos.Length - 1);
		int randNumPrefab = Random.Range (0, NormalEnemyPrefabs.Length - 1);
		
		GameObject newEnemy = Instantiate (NormalEnemyPrefabs [randNumPrefab], randomMoveEnemyPos [randNumPos].position, randomMoveEnemyPos [randNumPos].rotation) as GameObject;
		// This name sends the object into Enemy's random-move branch: coloured ones chase
		// randomMoveEnemyPos targets, and a white one ends the countdown.
		newEnemy.name = "randomMoveEnemy";
		
	}
	
	/// <summary>
	/// A count of 1 spawns one enemy; 2 spawns two and sets NormalEnemyMoveSpeed to 10 on each; any
	/// other count spawns nothing.
	/// </summary>
	void InstantiateNormalEnemy (int count)
	{
		if (count == 1) {
			int rand = Random.Range (0, NormalInstantiatePos.Length - 1);
			int randprefab = Random.Range (0, NormalEnemyPrefabs.Length - 1);
			Instantiate (NormalEnemyPrefabs [randprefab], NormalInstantiatePos [rand].position, NormalInstantiatePos [rand].rotation);
		} else if (count == 2) {
			int rand = Random.Range (0, NormalInstantiatePos.Length - 1);
			int randprefab = Random.Range (0, NormalEnemyPrefabs.Length - 1);
			GameObject newNormalEnemy = Instantiate (NormalEnemyPrefabs [randprefab], NormalInstantiatePos [rand].position, NormalInstantiatePos [rand].rotation) as GameObject;
			newNormalEnemy.GetComponent<Enemy> ().NormalEnemyMoveSpeed = 10f;
			
			int rand1 = Random.Range (0, NormalInstantiatePos.Length - 1);
			int randprefab1 = Random.Range (0, NormalEnemyPrefabs.Length - 1);
			
			GameObject newNormalEnemy1 = Instantiate (NormalEnemyPrefabs [randprefab1], NormalInstantiatePos [rand1].position, NormalInstantiatePos [rand1].rotation) as GameObject;
			newNormalEnemy1.GetComponent<Enemy> ().NormalEnemyMoveSpeed = 10f;
		}
	}
	
	/// <summary>
	/// A count of 0 spawns one red enemy with the prefab's own tag and speed; 2 spawns two tagged
	/// EnemyRed2 at speed 4; 3 spawns three tagged EnemyRed3 at speed 6; other counts spawn
	/// nothing.
	/// </summary>
	public void InstantiateRedEnemy (int count)
	{
		if (count == 0) {
			int rand = Random.Range (0, RedInstantiatePos.Length - 1);
			int randprefab = Random.Range (0, RedEnemyPrefabs.Length - 1);
			Instantiate (RedEnemyPrefabs [randprefab], RedInstantiatePos [rand].position, RedInstantiatePos [rand].rotation);
		} else if (count == 2) {
			int rand = Random.Range (0, RedInstantiatePos.Length - 1);
			int randprefab = Random.Range (0, RedEnemyPrefabs.Length - 1);
			GameObject newRedEnemy2 = Instantiate (RedEnemyPrefabs [randprefab], RedInstantiatePos [rand].position, RedInstantiatePos [rand].rotation) as GameObject;
			newRedEnemy2.tag = "EnemyRed2";
			newRedEnemy2.GetComponent<Enemy> ().RedMoveSpeed = 4f;
			
			int rand1 = Random.Range (0, RedInstantiatePos.Length - 1);
			int randprefab1 = Random.Range (0, RedEnemyPrefabs.Length - 1);
			
			GameObject newRedEnemy3 = Instantiate (RedEnemyPrefabs [randprefab1], RedInstantiatePos [rand1].position, RedInstantiatePos [rand1].rotation) as GameObject;
			newRedEnemy3.tag = "EnemyRed2";
			newRedEnemy3.GetComponent<Enemy> ().RedMoveSpeed = 4f;
		} else if (count == 3) {
			
			int rand = Random.Range (0, RedInstantiatePos.Length - 1);
			int randprefab = Random.Range (0, RedEnemyPrefabs.Length - 1);
			GameObject newRedEnemy = Instantiate (RedEnemyPrefabs [randprefab], RedInstantiatePos [rand].position, RedInstantiatePos [rand].rotation) as GameObject;
			newRedEnemy.tag = "EnemyRed3";
			newRedEnemy.GetComponent<Enemy> ().RedMoveSpeed = 6f;
			
			int rand1 = Random.Range (0, RedInstantiatePos.Length - 1);
			int randprefab1 = Random.Range (0, RedEnemyPrefabs.Length - 1);
			
			GameObject newRedEnemy1 = Instantiate (RedEnemyPrefabs [randprefab1], RedInstantiatePos [rand1].position, RedInstantiatePos [rand1].rotation) as GameObject;
			newRedEnemy1.tag = "EnemyRed3";
			newRedEnemy1.GetComponent<Enemy> ().RedMoveSpeed = 6f;
			
			int rand2 = Random.Range (0, RedInstantiatePos.Length - 1);
			int randprefab2 = Random.Range (0, RedEnemyPrefabs.Length - 1);
			
			GameObject newRedEnemy2 = Instantiate (RedEnemyPrefabs [randprefab2], RedInstantiatePos [rand2].position, RedInstantiatePos [rand2].rotation) as GameObject;
			newRedEnemy2.tag = "EnemyRed3";
			newRedEnemy2.GetComponent<Enemy> ().RedMoveSpeed = 6f;
		}
	}
	

}
