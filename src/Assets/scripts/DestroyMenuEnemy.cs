/*
 * Moves a spawned menu-background object each frame according to its tag and name, and destroys it
 * 10 seconds after Start. It reads the MenuGameplay on the MainCamera-tagged object for the
 * random-mover target points and the randomnInstantiate flag. Objects named sideEnemies are left
 * to their Rigidbody and are only pinned to z = 0.
 */
using UnityEngine;
using System.Collections;

public class DestroyMenuEnemy : MonoBehaviour {


	public MenuGameplay _game;

	public float NormalEnemyMoveSpeed;
	public float RedMoveSpeed;

	 float randomEnemyTargetTimer;

	Transform targetForRandomMoveEnemyPos;


	void Start ()
	{
		StartCoroutine(destroyObj());
		_game = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MenuGameplay>();
		// The int overload excludes the maximum, so the speed is 5, 6 or 7, and red tags reuse the
		// same value.
		NormalEnemyMoveSpeed = Random.Range(5,8);
		RedMoveSpeed = NormalEnemyMoveSpeed;

		targetForRandomMoveEnemyPos = _game.randomMoveEnemyPos[0];


	}

	void Update ()
	{
		if(_game.randomnInstantiate)
		{
			randomEnemyTargetTimer += Time.deltaTime;

			if(randomEnemyTargetTimer > 0.5f)
			{
		
				// Every instance retargets each half second while randomnInstantiate is set, but
				// only objects named randomMoveEnemy use the target.
				int index = Random.Range(0,_game.randomMoveEnemyPos.Length);

				targetForRandomMoveEnemyPos = _game.randomMoveEnemyPos[index];
				randomEnemyTargetTimer = 0;
			}

		}



		if(gameObject.name != "sideEnemies" )
		{
			if(gameObject.tag == "EnemyGreen" || gameObject.tag == "EnemyBlue"
			         || gameObject.tag == "EnemyPink" || gameObject.tag == "EnemyYellow" 
			         || gameObject.tag == "EnemyWhite" )
			{
				if(	gameObject.name == "randomMoveEnemy" )
				{

					transform.position = Vector3.MoveTowards(transform.position,targetForRandomMoveEnemyPos.position, Time.deltaTime * 20f);
			
				} else {
				transform.Translate(Vector3.down*NormalEnemyMoveSpeed*Time.deltaTime);
				// Translate moves along the object's own down axis, so z is reset afterwards to
				// keep it on the z = 0 plane.
				transform.position = new Vector3(transform.position.x,transform.position.y,0);
				}
			}else 
			if(gameObject.tag == "EnemyRed" || gameObject.tag == "EnemyRed2" || gameObject.tag == "EnemyRed3"){
				transform.Translate(Vector3.down*RedMoveSpeed*Time.deltaTime);
				transform.position = new Vector3(transform.position.x,transform.position.y,0);
			}else
			if(gameObject.tag == "BulletPowerUp") { } else
			if(gameObject.tag == "HeartPowerUp"){
				transform.Translate(Vector3.down*6f*Time.deltaTime);
				transform.position = new Vector3(transform.position.x,transform.position.y,0);
			}


		}else{
			transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		}
	
	
	}



	IEnumerator destroyObj()
	{
		yield return new WaitForSeconds(10f);
		Destroy (gameObject);
	}

}
