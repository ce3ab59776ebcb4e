/*
 * Each frame, maps the player's score onto a band of difficulty settings that it writes into Game
 * and Player: which enemy kinds spawn, their timer limits, the bullet boost timer and multi-shot.
 * The 15000–15500 band starts a random-move phase. It saves the bullet points, raises the
 * random-move enemy flag and sets randomnInstantiate, so later frames skip the band table. At
 * 15500 the phase ends: bullet points are restored, white enemies are removed and the table
 * resumes. At 25000 the game is completed through GameOver.
 */
using UnityEngine;

public class AI : MonoBehaviour {
	public Score _score;
	public Game _game;
	public Player _player;
	public GameOver _gameOver;
	/// <summary>
	/// True only during the random-move phase. While it is true, Update either holds the other
	/// spawns off or, once the score reaches 15500, ends the phase and clears the flag.
	/// </summary>
	public bool randomnInstantiate;
	public float gameTimer;
	/// <summary>
	/// Bullet points saved when the phase starts and written back when it ends, so bullets spent in
	/// the phase are returned. Example: entering with 20, firing 8 leaves 12, and reaching 15500
	/// restores 20.
	/// </summary>
	int backupBulletPoints;
	bool randomInsOneTime;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		// One branch runs per frame, chosen by score. It rewrites Game's fields every frame, so
		// the settings follow the score with no separate transition step. Fields that a band does
		// not write keep the value left by an earlier band or the scene.
		if (randomnInstantiate==false)
		{
			// The opening band spawns only normal enemies. It leaves ThrowEnemyTimerLimit and
			// bulletBoostTimerLimit at whatever the scene set.
			if(_score.PlayerScore<500)
				
			{
				_game.spawnNormalEnemy=true;
				
				_game.NormalInsTimerLimit=1.5f;
				
				_game.spawnRedEnemy=false;
				
				_game.spawnSideEnemy=false;
				
				_game.spawnbelowEnemy=false;
				
			}
		
		
			else if(_score.PlayerScore<1000&&_score.PlayerScore>500)
			
			{
				
				_game.spawnNormalEnemy=true;
				
				_game.NormalInsTimerLimit=1.8f;
				
				_game.spawnRedEnemy=false;
				
				_game.spawnSideEnemy=true;
				
				_game.ThrowEnemyTimerLimit=2.5f;
				
				_game.spawnbelowEnemy=false;
				
				
			}
		
		
		
			else if(_score.PlayerScore>=1000&&_score.PlayerScore<1400)
			
			{
				
				// From 1000 the normal limit rises to 6 and side enemies stop. This is the first
				// band to write bulletBoostTimerLimit, and in this same range Bullets grants 25
				// bullet points per power-up.
				_game.spawnNormalEnemy=true;
				
				_game.NormalInsTimerLimit=6f;
				
				_game.spawnRedEnemy=false;
				
				_game.spawnSideEnemy=false;
				
				_game.ThrowEnemyTimerLimit=2;
				
				_game.spawnbelowEnemy=false;
				
				_game.bulletBoostTimerLimit=7;
				
				
			}
		
		
			else if(_score.PlayerScore>=1400&&(_score.PlayerScore<3000))
			
			{
				// Multi-shot is switched on only here and in the 16000–18000 band. Later bands
				// switch it off explicitly, because the value on Player persists across frames.
				_player.shootMultipleBullets=true;
			
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=2f;
			
				_game.spawnRedEnemy=false;
			
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=1.7f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=7;
			
				
			}
		
			else if(_score.PlayerScore>=3000&&_score.PlayerScore<3400)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=3f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=2f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			
			else if(_score.PlayerScore>=3400&&_score.PlayerScore<4000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=1.85f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=2f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			
			else if(_score.PlayerScore>=4000&&_score.PlayerScore<4300)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=1.85f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=2f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			
			else if(_score.PlayerScore>=4300&&_score.PlayerScore<4500)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=6f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=4f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
		
			else if(_score.PlayerScore>=4500&&_score.PlayerScore<6000)
			
			{
				
				_player.shootMultipleBullets=false;
				// This is the only band that enables red enemies, and with normal and side spawns
				// off they form the whole wave.
				_game.spawnNormalEnemy=false;
			
				_game.NormalInsTimerLimit=6f;
			
				_game.spawnRedEnemy=true;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=false;
			
				_game.ThrowEnemyTimerLimit=4f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
		
			else if(_score.PlayerScore>=6000&&_score.PlayerScore<7000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=2f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=1.5f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			
			else if(_score.PlayerScore>=7000&&_score.PlayerScore<7400)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=4f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=false;
			
				_game.ThrowEnemyTimerLimit=8f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			else if(_score.PlayerScore>=7400&&_score.PlayerScore<8500)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=false;
			
				_game.NormalInsTimerLimit=4f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=false;
			
				_game.ThrowEnemyTimerLimit=8f;
			
				// The below-enemy bands turn every other spawn flag off. They are the only bands
				// that write ThrowBelowEnemyTimerLimit, always as 2.5.
				_game.spawnbelowEnemy=true;
				_game.ThrowBelowEnemyTimerLimit=2.5f;
			
				_game.bulletBoostTimerLimit=10;
				
			}
		
			else if(_score.PlayerScore>=8500&&_score.PlayerScore<10000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=2f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=1.0f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
		
			else if(_score.PlayerScore>=10000&&_score.PlayerScore<11000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=3f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=2f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			
			
			else if(_score.PlayerScore>=11000&&_score.PlayerScore<13000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=2f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=1.2f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			else if(_score.PlayerScore>=13000&&_score.PlayerScore<14000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=2f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=1.0f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			else if(_score.PlayerScore>=14000&&_score.PlayerScore<15000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=1.4f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=1.9f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
		
			else if(_score.PlayerScore>=15000&&_score.PlayerScore<15500)
			
			{
				// Starts the phase. The bullet points are saved first, and setting
				// randomnInstantiate at the end keeps this branch, and the save, to one frame per
				// entry.
				backupBulletPoints=_score.BulletPoints;
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=false;
			
				_game.NormalInsTimerLimit=2f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=false;
			
				_game.ThrowEnemyTimerLimit=1.2f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
				_game.randomMoveEnemyBool=true;
				
				randomnInstantiate=true;
				
			}
		
			else if(_score.PlayerScore>=15500&&_score.PlayerScore<16000)
			
			{
			
				// Writes neither shootMultipleBullets nor RedInsTimerLimit, so both keep the
				// values left by the 15000 band.
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=4.3f;
			
				_game.spawnRedEnemy=false;
				
				
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=2.1f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=7;
				
			}
			
			else if(_score.PlayerScore>=16000&&_score.PlayerScore<18000)
			
			{
				_player.shootMultipleBullets=true;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=1.1f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=1.0f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
			
				
			}
			
			
			else if(_score.PlayerScore>=18000&&_score.PlayerScore<20000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=false;
			
				_game.NormalInsTimerLimit=4f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=false;
			
				_game.ThrowEnemyTimerLimit=8f;
			
				_game.spawnbelowEnemy=true;
				_game.ThrowBelowEnemyTimerLimit=2.5f;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			
			else if(_score.PlayerScore>=20000&&_score.PlayerScore<22000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=true;
			
				_game.NormalInsTimerLimit=2f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=true;
			
				_game.ThrowEnemyTimerLimit=1.2f;
			
				_game.spawnbelowEnemy=false;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			
		
			else if(_score.PlayerScore>=22000&&_score.PlayerScore<25000)
			
			{
				_player.shootMultipleBullets=false;
				_game.spawnNormalEnemy=false;
			
				_game.NormalInsTimerLimit=4f;
			
				_game.spawnRedEnemy=false;
				
				_game.RedInsTimerLimit=2f;
	
				_game.spawnSideEnemy=false;
			
				_game.ThrowEnemyTimerLimit=8f;
			
				_game.spawnbelowEnemy=true;
				_game.ThrowBelowEnemyTimerLimit=2.5f;
			
				_game.bulletBoostTimerLimit=10;
				
			}
			
			else if(_score.PlayerScore>=25000)
			
			{
				// At 25000 or more, no spawn settings are written.
				_gameOver.GameCompleted ();
			}
			
		}
		
		
		else if(_score.PlayerScore>=15500)
		{	randomnInstantiate=false;
			// Clearing randomnInstantiate sends the next frame back to the band table, where the
			// 15500–16000 band applies. The counter and its on-screen text both receive the saved
			// value, so they match.
			_game.randomnEnemyActive=false;
			_game.randomMoveEnemyBool=false;
			_score.BulletPoints=backupBulletPoints;
			_score.bulletPointsText.text=backupBulletPoints.ToString();
			
			// FindGameObjectsWithTag returns only active objects, so inactive white enemies are
			// not removed.
			GameObject[] enemiesDest=GameObject.FindGameObjectsWithTag("EnemyWhite");
			
			for(int i=0;i<enemiesDest.Length;i++)
			{
				Destroy(enemiesDest[i].gameObject);
			}
		}
		else
		
		{
		
				// Still below 15500 during the phase, so all four regular spawn flags are held off
				// each frame. randomMoveEnemyBool is left as it is.
				_game.spawnNormalEnemy=false;
		
				_game.spawnRedEnemy=false;
			
				_game.spawnSideEnemy=false;
			
				_game.spawnbelowEnemy=false;
			}
	
	}
	
	void randomMoveInstantiate()
	{
		
		_game.randomMoveEnemyBool=true;
		
	}
}
