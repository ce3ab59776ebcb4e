// The Menu and Game scenes, built in code in place of Unity's scene files: the objects, names, tags, components,
// wiring and inspector values that the scripts look up or read. Art is left out. The screen spans x -5..5, y -8..8.
using UnityEngine;

/// <summary>
/// Each public method builds one scene during Engine.Load, so its behaviours get Awake only after
/// the builder returns, once every field below is wired.
/// </summary>
static class Scenes {
	/// <summary>
	/// Prefabs fills these for each load, before Spawners reads them.
	/// </summary>
	static GameObject[] enemies;
	static GameObject red, bulletPowerUp, heart, bullet, doubleBullets;

	public static void Menu() {
		Prefabs();
		GameObject camera = MainCamera();
		// The menu gets the same spawn data as the game, through the shared Spawners.
		Spawners(camera.AddComponent<MenuGameplay>());
		Navigation navigation = camera.AddComponent<Navigation>();
		navigation._share = camera.AddComponent<Share>();
		navigation.playButton = Button("play", 0, 2);
		navigation.shareButton = Button("share", -2.5f, -1);
		navigation.rateButton = Button("rateUs", 2.5f, -1);
		navigation.soundButton = Button("soundOn", 0, -3);
		// soundOff is a child of the sound button at the same spot, so it goes inactive with it.
		Text(Make("soundOff", 0, -3, navigation.soundButton), "off");
		navigation.exitGamePopup = ExitPopup();
		// Lies below the screen's bottom edge (-8) and spans 40 units; the engine raises triggers
		// only if one side has a Rigidbody, which every enemy prefab has.
		Box(Make("menuDestroyCollider", 0, -10), 40, 1).AddComponent<MenuDestroyCollider>();
	}

	public static void Game() {
		Prefabs();
		GameObject camera = MainCamera();
		Score score = camera.AddComponent<Score>();
		Game game = camera.AddComponent<Game>();
		GameOver gameOver = camera.AddComponent<GameOver>();
		AI ai = camera.AddComponent<AI>();
		Navigation navigation = camera.AddComponent<Navigation>();
		Info info = camera.AddComponent<Info>();
		navigation._share = camera.AddComponent<Share>();
		// All game scripts sit on the camera, and their references to each other are set by hand
		// below.
		gameOver._adMob = camera.AddComponent<AdMobUIManager>();

		Spawners(game);
		game.bgOffset = 0.1f;
		game._score = score;
		game._gamescore = gameOver;
		game._gameAI = ai;
		game.background = Make("background", 0, 0);
		game.background.AddComponent<Renderer>();
		// Label and count are children, so they hide with the timer object.
		game.randomEnemyTimerText = Make("randomEnemyTimer", 0, 6);
		Text(Make("timerLabel", -1, 6, game.randomEnemyTimerText), "time");
		Text(Make("timerCount", 1, 6, game.randomEnemyTimerText), "15");

		// The player has no Rigidbody, so its triggers come only from bodies such as enemies and
		// power-ups.
		GameObject playerObject = Box(Make("player", 0, -6), 1, 1);
		Player player = playerObject.AddComponent<Player>();
		// The fire point is 0.8 above the player's centre and, as a child, follows the player's
		// moves.
		player.fireSpawnPosition = Make("firePoint", 0, -5.2f, playerObject).transform;
		player.fireBall = bullet;
		player.doubleBullets = doubleBullets;
		player.MoveSpeed = 6;
		player._score = score;
		player._gameOver = gameOver;
		player._gameAI = ai;
		player._game = game;
		// Both sticks are children of one parent, so its active flag governs the pair.
		gameOver.joystickParent = Make("joysticks", 0, -6.5f);
		player.LeftJoystick = Stick("leftJoystick", -3, gameOver.joystickParent);
		player.RightJoystick = Stick("rightJoystick", 3, gameOver.joystickParent);

		ai._score = score;
		ai._game = game;
		ai._player = player;
		ai._gameOver = gameOver;
		score._gameOver = gameOver;
		score.ScoreText = Text(Make("ScoreText", -3.5f, 7.5f), "");
		score.bulletPointsText = Text(Make("bulletPointsText", 0, 7.5f), "");
		score.LifePointsText = Text(Make("LifePointsText", 3, 7.5f), "");

		gameOver._score = score;
		// Popup buttons are children, so they stay out of raycasts while their popup is hidden.
		gameOver.GameOverPopUp = Popup("gameOverPopup", "game over");
		navigation.reloadButtonGame = Button("reloadGame", -2.5f, -1, gameOver.GameOverPopUp);
		navigation.homeButtonGame = Button("home", 2.5f, -1, gameOver.GameOverPopUp);
		navigation.shareButtonGame = Button("share_gm", 0, -3, gameOver.GameOverPopUp);
		gameOver.bestScoreText = Text(Make("bestScoreText", 0, 1, gameOver.GameOverPopUp), "");
		gameOver.gameCompletedPopup = Popup("gameCompletedPopup", "game completed");
		navigation.gameCompletedShareButton = Button("share_gameCompleted", 0, -3, gameOver.gameCompletedPopup);
		gameOver.pauseGameObject = Button("pause", 4.5f, 6.5f);
		// Play_pause covers the pause button and starts inactive, so clicks there hit only pause.
		gameOver.Play_pauseGameObject = Button("Play_pause", 4.5f, 6.5f);
		gameOver.Play_pauseGameObject.SetActive(false);
		info.infoPopup = Popup("infoPopup", "aim and shoot with the pointer, move with the keys");
		// The info button is kept in no field.
		Button("info", 0, -3, info.infoPopup);
		navigation._info = info;
		navigation._gameOver = gameOver;
		navigation.exitGamePopup = ExitPopup();

		// Kill zones sit just past the screen's bottom (-8) and top (8) edges, found by tag.
		Box(Make("DestroyEnemyCol", 0, -9.5f), 40, 1).tag = "DestroyEnemyCol";
		Box(Make("destroyBulletsCollider", 0, 9), 40, 1).tag = "destroyBulletsCollider";
	}

	// The prefabs: objects that are not in the scene.
	static void Prefabs() {
		// Prefabs stay out of the scene: no tag search finds them and no frame updates them until
		// Instantiate adds a copy.
		GameObject hitFx = Make("hitFx", 0, 0, null, true);
		hitFx.tag = "HitFx";
		hitFx.AddComponent<AudioSource>();
		hitFx.AddComponent<DestroyAfter1Sec>();
		GameObject scoreFx = Make("scoreFx", 0, 0, null, true);
		scoreFx.tag = "scoreFx";
		scoreFx.AddComponent<DestroyAfter1Sec>();
		// scoreFxText is a child of the prefab, so each copy of scoreFx gets its own text.
		Text(Make("scoreFxText", 0, 0, scoreFx, true), "");

		// Random.Range's max is excluded, so the scripts never pick an array's last entry.
		enemies = new GameObject[] { EnemyPrefab("greenEnemy", "EnemyGreen", hitFx, scoreFx), EnemyPrefab("blueEnemy", "EnemyBlue", hitFx, scoreFx),
			EnemyPrefab("pinkEnemy", "EnemyPink", hitFx, scoreFx), EnemyPrefab("yellowEnemy", "EnemyYellow", hitFx, scoreFx),
			EnemyPrefab("whiteEnemy", "EnemyWhite", hitFx, scoreFx), EnemyPrefab("greenEnemy", "EnemyGreen", hitFx, scoreFx) };
		// Red enemies are kept apart from the array and given their own speed.
		red = EnemyPrefab("redEnemy", "EnemyRed", hitFx, scoreFx);
		red.GetComponent<Enemy>().RedMoveSpeed = 3;
		heart = EnemyPrefab("heartPowerUp", "HeartPowerUp", hitFx, scoreFx);
		bulletPowerUp = EnemyPrefab("bulletPowerUp", "BulletPowerUp", hitFx, scoreFx);
		bulletPowerUp.AddComponent<DestroyAfter1Sec>();
		// Instantiate points fields that refer into the copied hierarchy at the copies, so each
		// power-up's _bulletAnim is its own animator.
		bulletPowerUp.AddComponent<Animations>()._bulletAnim = bulletPowerUp.AddComponent<tk2dSpriteAnimator>();
		bullet = BulletPrefab("bullet", 0.3f);
		doubleBullets = BulletPrefab("Doublebullets", 1);
	}

	static GameObject EnemyPrefab(string name, string tag, GameObject hitFx, GameObject scoreFx) {
		GameObject obj = Body(Make(name, 0, 0, null, true), 1, 1);
		obj.tag = tag;
		Enemy enemy = obj.AddComponent<Enemy>();
		// Every colour's hit effect is the same prefab; only the tag tells enemy kinds apart.
		enemy.HitFxGreen = enemy.HitFxYellow = enemy.HitFxBlue = enemy.HitFxPink = enemy.HitFxRed = enemy.hitFxWhite = hitFx;
		enemy.scoreFx = enemy.bulletScoreFx = scoreFx;
		return obj;
	}

	/// <summary>
	/// The single bullet is 0.3 wide and the double one 1 wide, both 0.5 high, at speed 12.
	/// </summary>
	static GameObject BulletPrefab(string name, float width) {
		GameObject obj = Body(Make(name, 0, 0, null, true), width, 0.5f);
		obj.tag = "bullet";
		obj.AddComponent<Bullets>().moveSpeed = 12;
		obj.AddComponent<DestroyAfter1Sec>();
		return obj;
	}

	// MenuGameplay and Game read the same spawn points, prefabs and timer limits.
	static void Spawners(dynamic spawner) {
		spawner.NormalEnemyPrefabs = enemies;
		spawner.ThrowingEnemies = enemies;
		spawner.RedEnemyPrefabs = new GameObject[] { red };
		spawner.BulletsPowerUp = bulletPowerUp;
		spawner.lifePowerUp = heart;
		// Points takes y first, then the x values: six enemy spawns at y 9.5 above the top edge,
		// and throw points just beyond the side edges (x ±5.5) and below the bottom.
		spawner.NormalInstantiatePos = Points("enemySpawn", 9.5f, -4, -2.4f, -0.8f, 0.8f, 2.4f, 4);
		spawner.RedInstantiatePos = Points("redSpawn", 9.5f, -3, 0, 3);
		spawner.BulletsPointOfGen = Points("bulletPowerUpSpawn", 4, -4, -2.4f, -0.8f, 0.8f, 2.4f, 4);
		spawner.ThrowEnemyPositions1 = Points("leftThrow", -2, -5.5f);
		spawner.ThrowEnemyPositions2 = Points("rightThrow", -2, 5.5f);
		spawner.ThrowEnemyPositions3 = Points("belowThrow", -7.5f, -3, 0, 3);
		spawner.randomMoveEnemyPos = Points("randomMovePoint", 3, -3, -1, 1, 3);
		spawner.bulletBoostTimerLimit = 7;
		spawner.randomMoveEnemyLimit = 2;
	}

	/// <summary>
	/// Makes one scene object per x, named by index: ("redSpawn", 9.5, -3, 0, 3) gives redSpawn0 at
	/// (-3, 9.5), redSpawn1 at (0, 9.5) and redSpawn2 at (3, 9.5).
	/// </summary>
	static Transform[] Points(string name, float y, params float[] xs) {
		Transform[] points = new Transform[xs.Length];
		for (int i = 0; i < xs.Length; i++)
			points[i] = Make(name + i, xs[i], y).transform;
		return points;
	}

	static GameObject MainCamera() {
		GameObject camera = Make("Main Camera", 0, 0);
		// Camera.main finds the camera by this tag, and ScreenToWorldPoint adds its z of -10 to
		// the point's z.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject ExitPopup() {
		GameObject popup = Popup("exitGamePopup", "exit the game?");
		Button("backToMenu", -2.5f, -5, popup);
		Button("exitGame", 2.5f, -5, popup);
		return popup;
	}

	// A popup starts hidden; its buttons lie in front of the rest.
	static GameObject Popup(string name, string title) {
		GameObject popup = Make(name, 0, 0);
		// The title text sits on the popup object itself.
		Text(popup, title);
		popup.SetActive(false);
		return popup;
	}

	static GameObject Button(string name, float x, float y, GameObject parent = null) {
		GameObject button = Box(Make(name, x, y, parent), 2, 1);
		// Set after Make, so z is world depth: -1 for top-level buttons, -2 inside popups, and
		// Physics.Raycast keeps the smallest z, so a popup button beats a button under it.
		button.transform.position = new Vector3(x, y, parent == null ? -1 : -2);
		return button;
	}

	static GameObject Stick(string name, float x, GameObject parent) {
		// y is fixed at -6.5, the joystick parent's height.
		GameObject joystick = Box(Make(name, x, -6.5f, parent), 2, 2);
		joystick.AddComponent<Joystick>();
		return joystick;
	}

	/// <summary>
	/// The position is set before parenting, and the parent setter keeps the world position, so x
	/// and y stay world coordinates even for a child.
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent = null, bool prefab = false) {
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		if (parent != null)
			obj.transform.parent = parent.transform;
		// Outside a load, Engine.Add would wake its behaviours at once.
		if (!prefab)
			Engine.Add(obj);
		return obj;
	}

	static GameObject Box(GameObject obj, float width, float height) {
		// Overlap and hit tests use only the x and y sizes.
		obj.AddComponent<Collider>().size = new Vector3(width, height, 1);
		return obj;
	}

	// Enemies, power-ups and bullets; thrown enemies are pushed by a force, which their mass scales.
	static GameObject Body(GameObject obj, float width, float height) {
		Box(obj, width, height);
		// AddForce scales by 0.02 / mass, so at mass 0.2 a force of 50 gives a speed of 5.
		obj.AddComponent<Rigidbody>().mass = 0.2f;
		return obj;
	}

	static tk2dTextMesh Text(GameObject obj, string text) {
		tk2dTextMesh mesh = obj.AddComponent<tk2dTextMesh>();
		mesh.text = text;
		return mesh;
	}
}
