/*
 * Moves and aims the player object and fires its bullets. Update moves it sideways on the
 * Horizontal axis, then calls Joystick, which aims at the mouse on non-Android platforms or by the
 * left stick on Android. shootBullets spawns a bullet prefab while lives and bullets remain, and
 * handles running out of bullets through Score, GameOver and _game.
 */
using UnityEngine;


public class Player : MonoBehaviour {

	Vector3 mousePosition;
	Vector3 screenPos;
	
	public Transform fireSpawnPosition;
	public GameObject fireBall;
	public GameObject doubleBullets;
	
	public float MoveSpeed;
	public Vector3 moveDirection;
	
	public GameObject LeftJoystick;
	public GameObject RightJoystick;
	
	public float JoystickBoost;
	
	Vector3 lookDir;
	
	public float fireTime;
	public float tmpFireTime;
	
	public bool shootMultipleBullets;
	
	public Score _score;
	
	public GameOver _gameOver;
	
	RaycastHit hit;
	
	public AI _gameAI;
	public Game _game;

	// Use this for initialization
	void Start () {
		fireTime = 0.15f;
		JoystickBoost = 10f;
	}

	// Update is called once per frame
	void Update () 
	{
		if(Application.platform != RuntimePlatform.Android)
		{
			
			// Clicks fire at once on desktop, without the fireTime interval that the right stick
			// uses.
			if(Input.GetMouseButtonDown(0)){
				shootBullets();
			}
		
		}
		
		float horizontalMove = Input.GetAxis("Horizontal") * MoveSpeed * Time.smoothDeltaTime;		
		transform.Translate(Vector3.right * horizontalMove, Space.World);
		 Joystick();
	
	}//Update here
	
	void Joystick()
	{
		tmpFireTime += Time.deltaTime;
		
		if(Application.platform != RuntimePlatform.Android)
		{
			mousePosition = Camera.main.ScreenToWorldPoint( new Vector3( Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z - Camera.main.transform.position.z ) );
			// Turns the up axis toward the mouse: with the mouse straight above, Atan2 gives 90,
			// and subtracting 90 leaves 0 rotation.
			transform.eulerAngles = new Vector3(0,0, Mathf.Atan2(mousePosition.y -transform.position.y, mousePosition.x - transform.position.x)*Mathf.Rad2Deg -90);
		
		}else{
			
			
			float x = LeftJoystick.GetComponent<Joystick>().position.x;
			float y = LeftJoystick.GetComponent<Joystick>().position.y;
			
			if(x != 0 || y != 0) {
				lookDir = new Vector3(x, 0, y);
			}

			// tmpFireTime grows every frame, so a held right stick fires at most once each 0.15 s.
			if(RightJoystick.GetComponent<Joystick>().IsFingerDown() && tmpFireTime >= fireTime) {
		 		shootBullets();
	 			tmpFireTime = 0;
			}
			
			
			// Faces the way the left stick points, and up while it rests.
			transform.eulerAngles = new Vector3(0,0, Mathf.Atan2(-x, y) * Mathf.Rad2Deg);
		}
	}
	
	void shootBullets()
	{
		if(_score.LifePoints > 0 && _score.BulletPoints > 0 )
		{
			// While _gameAI.randomnInstantiate and _game.randomMoveEnemyBool are both set, no
			// bullet is spawned.
			if(_gameAI.randomnInstantiate)
			{
				if(_game.randomMoveEnemyBool)
				{
				
				}else if(!shootMultipleBullets)
				{
					Instantiate(fireBall,fireSpawnPosition.position,fireSpawnPosition.rotation);
				}	else {
					Instantiate(doubleBullets,fireSpawnPosition.position,fireSpawnPosition.rotation);
				}
			
			} else if(!shootMultipleBullets)
			{
				Instantiate(fireBall,fireSpawnPosition.position,fireSpawnPosition.rotation);
			}	else {
				Instantiate(doubleBullets,fireSpawnPosition.position,fireSpawnPosition.rotation);
			}
		
		
		} else if (_score.BulletPoints == 0) {
			
			// With no bullets left, a score from 15000 up to 15499 trades one life for 3 bullets
			// and resets _game.randomEnemyTimer and its text to 15. On the last life it ends the
			// game instead, and outside that score window running out of bullets ends it at once.
			if(_score.PlayerScore >= 15000 && _score.PlayerScore < 15500) {
				
				if(_score.LifePoints > 1){
				
					_score.LifePoints = _score.LifePoints - 1;
				
					_score.LifePointsText.text = _score.LifePoints.ToString();
				
					_score.BulletPoints = 3;
		
					_score.bulletPointsText.text = _score.BulletPoints.ToString();
				
					_game.randomEnemyTimer = 15f;
				
					_game.randomEnemyTimerText.transform.GetChild(1).GetComponent<tk2dTextMesh>().text = "15";
			
			} else if(_score.LifePoints == 1) {
				
				Debug.Log("gameOverrrrrrr");
				_score.LifePoints = 0;
				_score.LifePointsText.text = _score.LifePoints.ToString();
				
				_gameOver.GameOverr();
			}
			
			} else {
				
				_gameOver.GameOverr();
			
			}
		

		} else if (_score.BulletPoints < 0){
			
			_gameOver.GameOverr();
		}	

	
	}

}
