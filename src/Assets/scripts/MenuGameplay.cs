/*
 * Drives the menu's background attack demo by spawning enemy and power-up prefabs on timers. Start
 * picks one of six modes at random, and each mode sets which spawn flags are on and the interval
 * limits. Update then advances the timer of every enabled flag and, when a timer passes its limit,
 * spawns and resets it. Spawned enemy clones have their Enemy component disabled and a
 * DestroyMenuEnemy added, which moves them, reads randomMoveEnemyPos and randomnInstantiate from
 * this component, and destroys them after 10 seconds. Limits that a mode does not set keep their
 * Inspector values.
 */
using UnityEngine;

public class MenuGameplay : MonoBehaviour {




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



	public float RedTimer;
	public float NormalInsTimerLimit;
	float NormalEntimer;
	public float RedInsTimerLimit;

	float ThrowEnemyTimer;
	public float ThrowEnemyTimerLimit;
	float ThrowThrust;

	float ThrowBelowEnemyTimer;
	public float ThrowBelowEnemyTimerLimit;

	float bulletBoostTimer;
	public float bulletBoostTimerLimit;

	float randomMoveEnemyTimer;
	public float randomMoveEnemyLimit;

	public bool spawnNormalEnemy;
	public bool spawnRedEnemy;
	public bool spawnSideEnemy;
	public bool spawnbelowEnemy;
	public bool randomMoveEnemyBool;

	public float randomEnemyTimer;

	public bool randomnEnemyActive;
	public bool randomnInstantiate;

	void Start () {

		// Starting value of the random-mover countdown, which Update runs only while
		// randomnEnemyActive is set.
		randomEnemyTimer = 15;
		// Random.Range(0,6) returns 0 to 5, so every branch below is reachable and exactly one
		// mode is chosen when this component starts.
		int selectEnemy = Random.Range(0,6);

		if(selectEnemy == 0){
			SpawnNormalFastEnemy();
		}else
		if(selectEnemy == 1){
			SpawnNormalSlowEnemy();
		}else
		if(selectEnemy == 2){
			SpawnNormalAndSideEnemy();
		} else 
		if(selectEnemy == 3){
			SpawnRedEnemy();
		}else
		if(selectEnemy == 4){
			spawnBelowEnemy();
		} else
		if(selectEnemy == 5){
			spawnRandomEnemy();
		}

	}

	void SpawnNormalFastEnemy()
	{
		spawnNormalEnemy = true;
		NormalInsTimerLimit = 1.5f;
		
		spawnRedEnemy = false;

		spawnSideEnemy = false;

		spawnbelowEnemy = false;

		randomMoveEnemyBool = false;
		
		randomnInstantiate = false;
		randomnEnemyActive = false;
	}

	void SpawnNormalSlowEnemy()
	{
		spawnNormalEnemy = true;
		NormalInsTimerLimit = 1.5f;
		
		spawnRedEnemy = false;
		
		spawnSideEnemy = false;
		
		spawnbelowEnemy = false;
		
		randomMoveEnemyBool = false;
		
		randomnInstantiate = false;
		randomnEnemyActive = false;
	}

	/// <summary>
	/// Adds thrown side enemies every 1.7 s alongside normal drops every 2 s, and sets the power-up
	/// interval to 7 s.
	/// </summary>
	void SpawnNormalAndSideEnemy()
	{
		spawnNormalEnemy = true;
		NormalInsTimerLimit = 2f;

		spawnRedEnemy = false;

		spawnSideEnemy = true;
		ThrowEnemyTimerLimit = 1.7f;


		spawnbelowEnemy = false;

		bulletBoostTimerLimit = 7f;

		randomMoveEnemyBool = false;
		
		randomnInstantiate = false;
		randomnEnemyActive = false;
	}

	/// <summary>
	/// Only red enemies spawn here, one every 2 s; the normal and throw limits are set but their
	/// flags stay off, so those timers never advance.
	/// </summary>
	void SpawnRedEnemy()
	{
		spawnNormalEnemy = false;
		NormalInsTimerLimit = 6f;
		
		spawnRedEnemy = true;
		RedInsTimerLimit = 2f;

		spawnSideEnemy = false;
		ThrowEnemyTimerLimit = 4f;

		
		spawnbelowEnemy = false;

		bulletBoostTimerLimit = 10f;

		randomMoveEnemyBool = false;
		
		randomnInstantiate = false;
		randomnEnemyActive = false;
	}

	/// <summary>
	/// Only enemies thrown up from below spawn, one every 2.5 s.
	/// </summary>
	void spawnBelowEnemy()
	{
		spawnNormalEnemy = false;
		NormalInsTimerLimit = 4f;
		
		spawnRedEnemy = false;
		RedInsTimerLimit = 2f;
		
		spawnSideEnemy = false;
		ThrowEnemyTimerLimit = 8f;
		
		
		spawnbelowEnemy = true;
		ThrowBelowEnemyTimerLimit = 2.5f;

		bulletBoostTimerLimit = 10f;

		randomMoveEnemyBool = false;
		randomnInstantiate = false;
		randomnEnemyActive = false;
	}

	/// <summary>
	/// Arms the random-mover cycle: randomMoveEnemyBool starts its timer and randomnInstantiate
	/// makes every DestroyMenuEnemy retarget; randomnEnemyActive is left as it is.
	/// </summary>
	void spawnRandomEnemy()
	{
		spawnNormalEnemy = false;
		NormalInsTimerLimit = 2f;
		
		spawnRedEnemy = false;
		RedInsTimerLimit = 2f;
		
		spawnSideEnemy = false;
		ThrowEnemyTimerLimit = 1.2f;
		
		
		spawnbelowEnemy = false;
	
		bulletBoostTimerLimit = 10f;

		randomMoveEnemyBool = true;
		randomnInstantiate = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Each timer only accumulates while its flag is on, so spawns whose flag is off do not
		// advance toward their limit.
		if(spawnNormalEnemy){
			NormalEntimer += Time.deltaTime;
		}

		if(spawnRedEnemy){
			RedTimer += Time.deltaTime;
		}

		if(spawnSideEnemy){
			ThrowEnemyTimer += Time.deltaTime;
		}

		if(spawnbelowEnemy){
			ThrowBelowEnemyTimer += Time.deltaTime;
		}
	

		if(randomMoveEnemyBool){
			randomMoveEnemyTimer += Time.deltaTime;
		}

		// Counts the random-mover phase down from 15. CeilToInt reaches 0 only once the timer is
		// in (-1, 0]; for example 0.01 still rounds up to 1, while -0.02 rounds to 0, which
		// restarts the countdown at 15 and re-arms the spawn timer.
		if(randomnEnemyActive){
			randomEnemyTimer -= Time.deltaTime;
			
			int timeInInt = Mathf.CeilToInt(randomEnemyTimer);
			if(timeInInt == 0)
			{
				randomEnemyTimer = 15f;
				randomMoveEnemyBool = true;
			}

		}


		// The power-up timer runs in every mode, so a power-up spawns each time it passes
		// bulletBoostTimerLimit, and InstantiateBulletPowerUp resets it.
		bulletBoostTimer += Time.deltaTime;



		if(NormalEntimer > NormalInsTimerLimit)
		{
			InstantiateNormalEnemy(1);
			NormalEntimer = 0;
		}

		if(RedTimer > RedInsTimerLimit){
			InstantiateRedEnemy(0);
			RedTimer = 0;
		}

		if(ThrowEnemyTimer > ThrowEnemyTimerLimit){
			// Random.Range(1,10) gives 1 to 9; the four even values throw from the right and the
			// five odd ones from the left, so left throws are slightly more likely.
			int side = Random.Range(1,10);
			if(side % 2 == 0)
			{
				ThrowFromRight();
				ThrowEnemyTimer = 0;
			} else {
				ThrowFromLeft();
				ThrowEnemyTimer = 0;
			}


		}

		if(bulletBoostTimer > bulletBoostTimerLimit){
			InstantiateBulletPowerUp();

		}

		if(ThrowBelowEnemyTimer > ThrowBelowEnemyTimerLimit){
			ThrowFromBelow();
			ThrowBelowEnemyTimer = 0;
		}

		// Spawns one random mover, then hands over to the countdown above by setting
		// randomnEnemyActive and stopping this timer until the countdown re-arms it.
		if(randomMoveEnemyTimer > randomMoveEnemyLimit){
			instantiateRandomMovEnemy();
			randomnEnemyActive = true;
			randomMoveEnemyTimer = 0;
			randomMoveEnemyBool = false;
		}

	}//update ends here

	/// <summary>
	/// Stops the countdown and resets it to 15; with randomnEnemyActive false the countdown no
	/// longer re-arms randomMoveEnemyBool, so no further random movers spawn until that flag is set
	/// again.
	/// </summary>
	public void HideRandomnEnemyTimer()
	{
		randomEnemyTimer = 15;
		randomnEnemyActive = false;
	}


	/// <summary>
	/// Spawns a bullet power-up at a point from BulletsPointOfGen, disables its Enemy component and
	/// resets the power-up timer.
	/// </summary>
	void InstantiateBulletPowerUp()
	{
		int index = Random.Range(0,NormalInstantiatePos.Length -1);
		GameObject bulletPower = Instantiate(BulletsPowerUp,BulletsPointOfGen[index].position, BulletsPointOfGen[index].rotation) as GameObject;
		bulletPower.GetComponent<Enemy>().enabled = false;
		bulletBoostTimer = 0;
	}



	void ThrowFromLeft()
	{
		// The int overload gives a thrust of 30 to 34, so the upward force is 60 to 68 against a
		// fixed sideways force of 90 toward the right; with gravity on, the clone arcs across the
		// screen.
		ThrowThrust = Random.Range(30,35);
		GameObject enemy = Instantiate(ThrowingEnemies[ Random.Range(0,ThrowingEnemies.Length-1) ], ThrowEnemyPositions1[Random.Range(0,ThrowEnemyPositions1.Length-1)].position,ThrowEnemyPositions1[Random.Range(0,ThrowEnemyPositions1.Length-1)].rotation) as  GameObject;
		enemy.GetComponent<Rigidbody>().AddForce((90),(2 * ThrowThrust),0);

		enemy.GetComponent<Rigidbody>().useGravity = true;
		// The name sideEnemies makes DestroyMenuEnemy skip its scripted movement, leaving the
		// Rigidbody to move the clone.
		enemy.name = "sideEnemies";
		enemy.GetComponent<Enemy>().enabled = false;
		enemy.AddComponent<DestroyMenuEnemy>();
	}

	void ThrowFromRight()
	{
		ThrowThrust = Random.Range(30,35);
		GameObject enemy = Instantiate(ThrowingEnemies[ Random.Range(0,ThrowingEnemies.Length-1) ], ThrowEnemyPositions2[Random.Range(0,ThrowEnemyPositions2.Length-1)].position,ThrowEnemyPositions2[Random.Range(0,ThrowEnemyPositions2.Length-1)].rotation) as  GameObject;
		// Mirrors ThrowFromLeft with a sideways force of -90, pushing the clone toward the left.
		enemy.GetComponent<Rigidbody>().AddForce((-90),(2 * ThrowThrust),0);
		
		enemy.GetComponent<Rigidbody>().useGravity = true;
		enemy.name = "sideEnemies";
		enemy.GetComponent<Enemy>().enabled = false;
		enemy.AddComponent<DestroyMenuEnemy>();
	}

	void ThrowFromBelow()
	{
		// A thrust of 80 to 99 gives an upward force of 160 to 198 with no sideways part.
		ThrowThrust = Random.Range(80,100);
		GameObject enemy = Instantiate(ThrowingEnemies[ Random.Range(0,ThrowingEnemies.Length-1) ], ThrowEnemyPositions3[Random.Range(0,ThrowEnemyPositions3.Length-1)].position,ThrowEnemyPositions3[Random.Range(0,ThrowEnemyPositions3.Length-1)].rotation) as  GameObject;
		enemy.GetComponent<Rigidbody>().AddForce(0,(2 * ThrowThrust),0);
			
		enemy.GetComponent<Rigidbody>().useGravity = true;
		// This clone keeps its instantiated name rather than sideEnemies, so DestroyMenuEnemy also
		// applies any tag-based downward movement on top of the physics.
		enemy.GetComponent<Enemy>().enabled = false;
		enemy.AddComponent<DestroyMenuEnemy>();
	}





	/// <summary>
	/// Spawns a normal enemy prefab at one of the random-mover points and names it randomMoveEnemy,
	/// so DestroyMenuEnemy steers it toward its changing targets instead of dropping it.
	/// </summary>
	void instantiateRandomMovEnemy()
	{
		int enemyPosIndex = Random.Range(0,randomMoveEnemyPos.Length - 1);
		int enemyIndex =  Random.Range(0, NormalEnemyPrefabs.Length - 1);

		GameObject enemy = Instantiate(NormalEnemyPrefabs[enemyIndex],randomMoveEnemyPos[enemyPosIndex].position,randomMoveEnemyPos[enemyPosIndex].rotation) as GameObject;
		enemy.name = "randomMoveEnemy";
		enemy.GetComponent<Enemy>().enabled = false;
		enemy.AddComponent<DestroyMenuEnemy>();
	
	}


		
	/// <summary>
	/// A count of 1 spawns one normal enemy and 2 spawns two, each with NormalEnemyMoveSpeed set to
	/// 10 on its Enemy component; other counts spawn nothing, and Update only passes 1.
	/// </summary>
	void InstantiateNormalEnemy(int count)
	{
		if(count == 1){
			int instantiatePosition = Random.Range(0,NormalInstantiatePos.Length-1);		
			int enemyIndex =  Random.Range(0, NormalEnemyPrefabs.Length - 1);
			GameObject enemy = Instantiate(NormalEnemyPrefabs[enemyIndex],NormalInstantiatePos[instantiatePosition].position,NormalInstantiatePos[instantiatePosition].rotation) as GameObject;
			enemy.GetComponent<Enemy>().enabled = false;
			enemy.AddComponent<DestroyMenuEnemy>();
		
		}else 
		if(count == 2){
			
			int instantiatePosition = Random.Range(0,NormalInstantiatePos.Length-1);	
			
			int enemyIndex =  Random.Range(0, NormalEnemyPrefabs.Length - 1);
			
			GameObject enemy = Instantiate(NormalEnemyPrefabs[enemyIndex],NormalInstantiatePos[instantiatePosition].position,NormalInstantiatePos[instantiatePosition].rotation) as GameObject;
			enemy.GetComponent<Enemy>().NormalEnemyMoveSpeed = 10f;
			enemy.GetComponent<Enemy>().enabled = false;
			enemy.AddComponent<DestroyMenuEnemy>();
			
			
			int instantiatePosition2 = Random.Range(0,NormalInstantiatePos.Length-1);		
			int enemyIndex2 =  Random.Range(0, NormalEnemyPrefabs.Length - 1);
			GameObject enemy2 = Instantiate(NormalEnemyPrefabs[enemyIndex2],NormalInstantiatePos[instantiatePosition2].position,NormalInstantiatePos[instantiatePosition2].rotation) as GameObject;
			enemy2.GetComponent<Enemy>().NormalEnemyMoveSpeed = 10f;
			enemy2.GetComponent<Enemy>().enabled = false;
			enemy2.AddComponent<DestroyMenuEnemy>();
			
		}

	}
	


	/// <summary>
	/// A count of 0 spawns one red enemy with the prefab's tag, 2 spawns two tagged EnemyRed2 and 3
	/// spawns three tagged EnemyRed3, with RedMoveSpeed on Enemy set to 4 and 6; any other count,
	/// including 1, spawns nothing. All of these tags fall into DestroyMenuEnemy's red branch.
	/// </summary>
	public void InstantiateRedEnemy(int count)
	{
		if(count == 0){
			int instantiatePosition = Random.Range(0,RedInstantiatePos.Length-1);		
			int enemyIndex =  Random.Range(0, RedEnemyPrefabs.Length-1);
			GameObject enemy = Instantiate(RedEnemyPrefabs[enemyIndex],RedInstantiatePos[instantiatePosition].position,RedInstantiatePos[instantiatePosition].rotation) as GameObject;
			enemy.GetComponent<Enemy>().enabled = false;
			enemy.AddComponent<DestroyMenuEnemy>();
			
		} else 
			if(count == 2)
			{
				int instantiatePosition = Random.Range(0,RedInstantiatePos.Length-1);	
				int enemyIndex =  Random.Range(0, RedEnemyPrefabs.Length-1);
				GameObject enemy = Instantiate(RedEnemyPrefabs[enemyIndex],RedInstantiatePos[instantiatePosition].position,RedInstantiatePos[instantiatePosition].rotation) as GameObject;
				enemy.tag = "EnemyRed2";
				enemy.GetComponent<Enemy>().RedMoveSpeed = 4f;
				enemy.GetComponent<Enemy>().enabled = false;
				enemy.AddComponent<DestroyMenuEnemy>();
				
				
				int instantiatePosition2 = Random.Range(0,RedInstantiatePos.Length-1);	
				int enemyIndex2 =  Random.Range(0, RedEnemyPrefabs.Length-1);
				GameObject enemy2 = Instantiate(RedEnemyPrefabs[enemyIndex2],RedInstantiatePos[instantiatePosition2].position,RedInstantiatePos[instantiatePosition2].rotation) as GameObject;
				enemy2.tag = "EnemyRed2";
				enemy2.GetComponent<Enemy>().RedMoveSpeed = 4f;
				enemy2.GetComponent<Enemy>().enabled = false;
				enemy2.AddComponent<DestroyMenuEnemy>();
				
			} else 
				if(count == 3)
				{
					
					
					int instantiatePosition3 = Random.Range(0,RedInstantiatePos.Length-1);	
					int enemyIndex3 =  Random.Range(0, RedEnemyPrefabs.Length-1);
					GameObject enemy3 = Instantiate(RedEnemyPrefabs[enemyIndex3],RedInstantiatePos[instantiatePosition3].position,RedInstantiatePos[instantiatePosition3].rotation) as GameObject;
					enemy3.tag = "EnemyRed3";
					enemy3.GetComponent<Enemy>().RedMoveSpeed = 6f;
					enemy3.GetComponent<Enemy>().enabled = false;
					enemy3.AddComponent<DestroyMenuEnemy>();
					
					
					int instantiatePosition4 = Random.Range(0,RedInstantiatePos.Length-1);	
					int enemyIndex4 =  Random.Range(0, RedEnemyPrefabs.Length-1);
					GameObject enemy4 = Instantiate(RedEnemyPrefabs[enemyIndex4],RedInstantiatePos[instantiatePosition4].position,RedInstantiatePos[instantiatePosition4].rotation) as GameObject;
					enemy4.tag = "EnemyRed3";
					enemy4.GetComponent<Enemy>().RedMoveSpeed = 6f;
					enemy4.GetComponent<Enemy>().enabled = false;
					enemy4.AddComponent<DestroyMenuEnemy>();
					
					
					int instantiatePosition5 = Random.Range(0,RedInstantiatePos.Length-1);	
					int enemyIndex5 =  Random.Range(0, RedEnemyPrefabs.Length-1);
					GameObject enemy5 = Instantiate(RedEnemyPrefabs[enemyIndex5],RedInstantiatePos[instantiatePosition5].position,RedInstantiatePos[instantiatePosition5].rotation) as GameObject;
					enemy5.tag = "EnemyRed3";
					enemy5.GetComponent<Enemy>().RedMoveSpeed = 6f;
					enemy5.GetComponent<Enemy>().enabled = false;
					enemy5.AddComponent<DestroyMenuEnemy>();
					
				}
	}





}//class ends here
