/*
 * Moves a fired bullet upward and resolves what it hits. When it appears, it charges bullet points
 * according to the prefab it was cloned from. On a trigger hit, it dispatches on the other
 * object's tag to an Enemy hit method, adjusts score, lives or bullet points, and destroys itself.
 * Red enemies chain through tags EnemyRed, EnemyRed2 and EnemyRed3. Reaching the bullet-clearing
 * collider with no bullet points left ends the game, except during AI's 15000–15500 phase.
 */
using UnityEngine;
using System.Collections;

public class Bullets : MonoBehaviour {
	
	/// <summary>
	/// These references are reassigned in Start from components on the MainCamera object, which
	/// replaces any inspector values.
	/// </summary>
	public Score _score;
	
	public Game _gameScript;
	
	public GameOver _gameover;
	
	public float moveSpeed=5;
	
	public int damage=40;
	
	public float destroyTime=1;
	
	// Use this for initialization
	void Start ()
	{
		
		_score=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Score>();
		
		_gameScript=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Game>();
		
		_gameover=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameOver>();
	
		// Instantiate appends "(Clone)" to the name. A single bullet therefore costs 1 point, a
		// double costs 2, and any other name costs nothing.
		if(gameObject.name=="bullet(Clone)")
			_score.UpdateBulletPoints("Substract",1);
		
		else if(gameObject.name=="Doublebullets(Clone)")
			_score.UpdateBulletPoints("Substract",2);
	
	
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	transform.Translate(0,moveSpeed*Time.deltaTime,0);
		// Forces z back to 0 after moving along the local up axis, keeping the bullet on the play
		// plane.
		transform.position=new Vector3(transform.position.x,transform.position.y,0);
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="EnemyGreen")
		{
			col.gameObject.GetComponent<Enemy>().HitGreen();
			_score.UpdateScore(50);
			Destroy(gameObject);
			// Destroy is deferred to the end of the frame, so this check still runs. Hitting the
			// random-move enemy re-raises its flag and hides its timer.
			if(col.gameObject.name=="randomMoveEnemy")
			{
				_gameScript.randomMoveEnemyBool=true;
				_gameScript.HideRandomnEnemyTimer();
			}
			
		}
		
		else if(col.gameObject.tag=="EnemyBlue")
		{
			col.gameObject.GetComponent<Enemy>().HitBlue();
			_score.UpdateScore(50);
			Destroy(gameObject);
			if(col.gameObject.name=="randomMoveEnemy")
			{
				_gameScript.randomMoveEnemyBool=true;
				_gameScript.HideRandomnEnemyTimer();
			}
			
		}
		
		
		else if(col.gameObject.tag=="EnemyPink")
		{
			col.gameObject.GetComponent<Enemy>().HitPink();
			
			_score.UpdateScore(50);
			Destroy(gameObject);
			if(col.gameObject.name=="randomMoveEnemy")
			{
				_gameScript.randomMoveEnemyBool=true;
				_gameScript.HideRandomnEnemyTimer();
				
			}
			
		}
		
		
		
				else if(col.gameObject.tag=="EnemyYellow")
		{
			col.gameObject.GetComponent<Enemy>().HitYellow();
			
			_score.UpdateScore(50);
			Destroy(gameObject);
			if(col.gameObject.name=="randomMoveEnemy")
			{
				_gameScript.randomMoveEnemyBool=true;
				_gameScript.HideRandomnEnemyTimer();
				
			}
			
		}
		
		
		else if(col.gameObject.tag=="EnemyWhite")
		{
			col.gameObject.GetComponent<Enemy>().HitWhite();
			// White enemies cost the player a life instead of adding score.
			_score.UpdateLifePoints(-1);
			Destroy(gameObject);
			if(col.gameObject.name=="randomMoveEnemy")
			{
				_gameScript.randomMoveEnemyBool=true;
				_gameScript.HideRandomnEnemyTimer();
				
			}
			
		}
		
		
		
		
		else if(col.gameObject.tag=="EnemyRed")
		{
			col.gameObject.GetComponent<Enemy>().HitRed();
			// Each red stage spawns the next: EnemyRed passes 2 and EnemyRed2 passes 3, while
			// EnemyRed3 spawns nothing.
			_gameScript.InstantiateRedEnemy(2);
			_gameScript.RedTimer=0;
			_score.UpdateScore(30);
			Destroy(gameObject);
		}
		
		
		else if(col.gameObject.tag=="EnemyRed2")
		{
			col.gameObject.GetComponent<Enemy>().HitRed();
			_gameScript.InstantiateRedEnemy(3);
			_gameScript.RedTimer=0;
			_score.UpdateScore(30);
			Destroy(gameObject);
		}
		
		
		
		else if(col.gameObject.tag=="EnemyRed3")
		{
			col.gameObject.GetComponent<Enemy>().HitRed();
			
			
			_gameScript.RedTimer=0;
			_score.UpdateScore(30);
			Destroy(gameObject);
		}
		
		
		else if(col.gameObject.tag=="BulletPowerUp")
		{
			
			// The reward depends on score. For example, 1200 gives 25, 5000 gives 15, 16000 gives
			// 25, 20000 gives 15, and below 1000 gives 5.
			if(_score.PlayerScore>=1000&&_score.PlayerScore<1400)
			{
				col.gameObject.GetComponent<Enemy>().HitPink();
		
				_score.UpdateBulletPoints("Add",25);
		
				Destroy(gameObject);
			}
			
			else if(_score.PlayerScore>=1400&&_score.PlayerScore<15500)
			{
				col.gameObject.GetComponent<Enemy>().HitPink();
		
				_score.UpdateBulletPoints("Add",15);
		
				Destroy(gameObject);
			}
			
			else if(_score.PlayerScore>=15500&&_score.PlayerScore<17000)
			{
				col.gameObject.GetComponent<Enemy>().HitPink();
		
				_score.UpdateBulletPoints("Add",25);
		
				Destroy(gameObject);
			}
			
			else if(_score.PlayerScore>=17000)
			{
				col.gameObject.GetComponent<Enemy>().HitPink();
		
				_score.UpdateBulletPoints("Add",15);
		
				Destroy(gameObject);
			}
			
			else
			{
				col.gameObject.GetComponent<Enemy>().HitPink();
		
				_score.UpdateBulletPoints("Add",5);
		
				Destroy(gameObject);
			}
		}
		
	
		
		
		
		else if(col.gameObject.tag=="HeartPowerUp")
		{
			col.gameObject.GetComponent<Enemy>().HitYellow();
		
			_score.UpdateLifePoints(1);
		
			Destroy(gameObject);
		}
		
		else if(col.gameObject.tag=="destroyBulletsCollider")
		{
			// With no bullet points left, a bullet reaching this collider ends the game. During
			// 15000–15500, spent points are refunded at 15500, so the game continues.
			if(_score.BulletPoints==0)
			{
				if(_score.PlayerScore>=15000&&_score.PlayerScore<15500)
				{}
				else
				{
				_gameover.GameOverr();
				}
			}
			
			Destroy(gameObject);
		}
	}
	
	IEnumerator DestroyGameObj(GameObject obj)
		{
	
			yield return new WaitForSeconds(0.02f);
		
			Destroy(gameObject);
		}
	
}
