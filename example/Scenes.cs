// The host's scene builders, standing in for the game's Unity scenes: each makes the objects
// that the scripts of that scene find, look up by name or tag, or hold in public fields, with
// plain placeholders for art. Levels share one plain map.
using UnityEngine;
using UnityEngine.UI;
using CnControls;

/// <summary>
/// Builds each scene's objects in code. Program hands Build to UnityHost.SceneBuilder and then
/// loads Menu. Wiring that a scene would store, such as public fields, parent links, tags and
/// inactive children, is set explicitly here, and templates are marked with Prefab before any
/// copies are made from them.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Matches the exact scene name, except that any name starting with Level_ gets the single map
	/// from BuildLevel, so Level_1 and Level_19 look alike. A name that matches no branch is logged
	/// and nothing is built.
	/// </summary>
	public static void Build (string name)
	{
		Debug.Log ("Scene: " + name);
		if (name == "Menu") {
			BuildMenu ();
		} else if (name == "SelectLevel") {
			BuildSelectLevel ();
		} else if (name == "TipLevel19") {
			Common (false);
			// TipLevel19 gets only the common objects, without Admob, plus one object carrying its
			// script.
			Make ("TipLevel19", null, 0, 0).AddComponent<TipLevel19> ();
		} else if (name == "Congratulations") {
			BuildCongratulations ();
		} else if (name == "GameOver") {
			BuildGameOver ();
		} else if (name.StartsWith ("Level_")) {
			BuildLevel ();
		}
	}

	/// <summary>
	/// SetParent runs before localPosition is set, so x and y are relative to the parent, or to the
	/// world when parent is null. The default tag is the one a new GameObject already has.
	/// </summary>
	static GameObject Make (string name, Transform parent, float x, float y, string tag = "Untagged")
	{
		GameObject gameObject = new GameObject (name);
		gameObject.tag = tag;
		gameObject.transform.SetParent (parent);
		gameObject.transform.localPosition = new Vector3 (x, y, 0);
		return gameObject;
	}

	/// <summary>
	/// Made active and then switched off, so the object and its subtree stay out of GameObject.Find
	/// and GetComponentsInChildren until something activates it.
	/// </summary>
	static GameObject Inactive (string name, Transform parent)
	{
		GameObject gameObject = Make (name, parent, 0, 0);
		gameObject.SetActive (false);
		return gameObject;
	}

	/// <summary>
	/// Adding a RectTransform swaps out the plain Transform but keeps its parent, children and
	/// position, so the sized widget stays where Make put it. Width and height become its
	/// sizeDelta.
	/// </summary>
	static GameObject Ui (string name, Transform parent, float width, float height)
	{
		GameObject gameObject = Make (name, parent, 0, 0);
		gameObject.AddComponent<RectTransform> ().sizeDelta = new Vector2 (width, height);
		return gameObject;
	}

	/// <summary>
	/// Passes the object to UnityHost.MarkPrefab and returns it unchanged, so the call can wrap
	/// Make inline.
	/// </summary>
	static GameObject Prefab (GameObject gameObject)
	{
		UnityHost.MarkPrefab (gameObject);
		return gameObject;
	}

	/// <summary>
	/// Puts a square BoxCollider2D with sides of length size on the object before adding T, so the
	/// collider already exists when T is added. The new T is returned so callers can set its fields
	/// in one line.
	/// </summary>
	static T Box<T> (GameObject gameObject, float size, bool isTrigger = false) where T : Component
	{
		BoxCollider2D box = gameObject.AddComponent<BoxCollider2D> ();
		box.size = new Vector2 (size, size);
		box.isTrigger = isTrigger;
		return gameObject.AddComponent<T> ();
	}

	static AudioSource Audio (string name, Transform parent)
	{
		// Each sound gets its own named child object holding one AudioSource.
		return Make (name, parent, 0, 0).AddComponent<AudioSource> ();
	}

	/// <summary>
	/// Objects that every builder makes first. Menu, Congratulations, GameOver and the levels pass
	/// true and get an Admob object; SelectLevel and TipLevel19 pass false.
	/// </summary>
	static void Common (bool admob)
	{
		Make ("MyDelegate", null, 0, 0).AddComponent<MyDelegate> ();
		GameObject click = Make ("AudioClick", null, 0, 0);
		// The click's AudioSource sits on the same object as AudioClick and is handed to it
		// directly.
		click.AddComponent<AudioClick> ().Click = click.AddComponent<AudioSource> ();
		if (admob) {
			Make ("Admob", null, 0, 0).AddComponent<Admob> ();
		}
	}

	/// <summary>
	/// Sound carries both a UIButton and the UISprite that ManagerMenu holds as btnSound; Play
	/// starts inactive.
	/// </summary>
	static void BuildMenu ()
	{
		Common (true);
		GameObject music = Make ("MusicBG", null, 0, 0);
		music.AddComponent<AudioSource> ();
		music.AddComponent<MusicBg> ();
		ManagerMenu menu = Make ("ManagerMenu", null, 0, 0).AddComponent<ManagerMenu> ();
		GameObject sound = Make ("Sound", menu.transform, 0, 0);
		sound.AddComponent<UIButton> ();
		menu.btnSound = sound.AddComponent<UISprite> ();
		menu.btnPlay = Inactive ("Play", menu.transform);
	}

	static void BuildSelectLevel ()
	{
		Common (false);
		Make ("ManagerSelectLevel", null, 0, 0).AddComponent<ManagerSelectLevel> ();
		// The page indicator sits at y -300, with three dots at x -30, 0 and 30 (i * 30 - 30 for i
		// = 0, 1, 2), one for each of the three pages built below.
		Dot dot = Make ("Dot", null, 0, -300).AddComponent<Dot> ();
		dot.dot = new UISprite[3];
		for (int i = 0; i < 3; i++) {
			dot.dot [i] = Make ("Dot" + i, dot.transform, i * 30 - 30, 0).AddComponent<UISprite> ();
		}

		// ItemUnLock and ItemLock are templates marked with Prefab and given to all three
		// ManagerGrid pages through itemUnLock and itemLock. The unlocked one also carries a title
		// and three stars at y -40.
		GameObject itemUnLock = Prefab (Make ("ItemUnLock", null, 0, 0));
		itemUnLock.AddComponent<UISprite> ();
		ItemUnLock unLock = itemUnLock.AddComponent<ItemUnLock> ();
		unLock.mTweenScale = itemUnLock.AddComponent<TweenScale> ();
		unLock.mTweenPosition = itemUnLock.AddComponent<TweenPosition> ();
		unLock.TitleLevel = Make ("TitleLevel", itemUnLock.transform, 0, 0).AddComponent<UILabel> ();
		unLock.Star = new UISprite[3];
		for (int i = 0; i < 3; i++) {
			unLock.Star [i] = Make ("Star" + i, itemUnLock.transform, i * 30 - 30, -40).AddComponent<UISprite> ();
		}
		GameObject itemLock = Prefab (Make ("ItemLock", null, 0, 0));
		itemLock.AddComponent<UISprite> ();
		itemLock.AddComponent<ItemLock> ().TitleLevel = Make ("TitleLevel", itemLock.transform, 0, 0).AddComponent<UILabel> ();

		// The panel clips a 1280 by 720 area centred on (0, 0), and the pages stand at x 0, 1280
		// and 2560 inside Grid, so one page fills the clip. UICenterOnChild on Grid walks up to
		// ScrollView, the first object with a UIScrollView. Centring on Page2 gives an offset of
		// 2560 + 0, which moves ScrollView to x 0 - 2560 = -2560.
		GameObject view = Make ("ScrollView", null, 0, 0);
		view.AddComponent<UIPanel> ().finalClipRegion = new Vector4 (0, 0, 1280, 720);
		// The UIScrollView lives on ScrollView, but the ScrollView script sits on its own
		// ManagerScrollView object and reaches the view and the pages only through mUIScrollView
		// and transformTaget.
		ScrollView scrollView = Make ("ManagerScrollView", null, 0, 0).AddComponent<ScrollView> ();
		scrollView.mUIScrollView = view.AddComponent<UIScrollView> ();
		GameObject pages = Make ("Grid", view.transform, 0, 0);
		pages.AddComponent<UICenterOnChild> ();
		scrollView.transformTaget = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			GameObject page = Make ("Page" + i, pages.transform, i * 1280, 0);
			ManagerGrid grid = page.AddComponent<ManagerGrid> ();
			grid.mGrid = page.AddComponent<UIGrid> ();
			grid.itemUnLock = itemUnLock;
			grid.itemLock = itemLock;
			// The three pages start at levels 0, 18 and 36.
			grid.startLevel = i * 18;
			scrollView.transformTaget [i] = page;
		}
	}

	static void BuildCongratulations ()
	{
		Common (true);
		// Stars, MENU and NEXT start inactive; StarAudio is a child AudioSource.
		ManagerCongratulations manager = Make ("ManagerCongratulations", null, 0, 0).AddComponent<ManagerCongratulations> ();
		manager.star = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			manager.star [i] = Inactive ("Star" + i, manager.transform);
		}
		manager.MENU = Inactive ("MENU", manager.transform);
		manager.NEXT = Inactive ("NEXT", manager.transform);
		manager.StarAudio = Audio ("StarAudio", manager.transform);
	}

	static void BuildGameOver ()
	{
		Common (true);
		ManagerGameOver manager = Make ("ManagerGameOver", null, 0, 0).AddComponent<ManagerGameOver> ();
		// MENU and REPLAY start inactive.
		manager.MENU = Inactive ("MENU", manager.transform);
		manager.REPLAY = Inactive ("REPLAY", manager.transform);
	}

	static void BuildLevel ()
	{
		Common (true);
		// half is half the screen height in pixels, for example 360 on a 720-pixel-high screen. It
		// sets the UI camera's size and the viewport corners.
		float half = Screen.height / 2f;

		ManagerAudioPlay audio = Make ("ManagerAudioPlay", null, 0, 0).AddComponent<ManagerAudioPlay> ();
		audio.Fire = Audio ("Fire", audio.transform);
		audio.Explosion = Audio ("Explosion", audio.transform);
		audio.GameStart = Audio ("GameStart", audio.transform);
		audio.Bonus = Audio ("Bonus", audio.transform);
		audio.Item = Audio ("Item", audio.transform);
		audio.MusicPlay = Audio ("MusicPlay", audio.transform);
		audio.EnemyFire = Audio ("EnemyFire", audio.transform);

		// The canvas works in screen pixels around the screen's centre; the map in world units.
		Camera uiCamera = Make ("UICamera", null, 0, 0).AddComponent<Camera> ();
		uiCamera.orthographicSize = half;
		GameObject canvas = Make ("Canvas", null, 0, 0);
		// Tagged MainCamera so that Camera.main finds it. An orthographicSize of 6.5 shows 6.5
		// world units above and below the centre, which is where the inner faces of BuildMap's top
		// and bottom walls stand (7 - 1/2).
		Camera camera = Make ("Main Camera", null, 0, 0, "MainCamera").AddComponent<Camera> ();
		camera.orthographicSize = 6.5f;
		// TopLeft and BottomRight mark a square, one screen height on each side, around the canvas
		// centre: (-360, 360) and (360, -360) when half is 360. fullSize repeats the main camera's
		// 6.5.
		UIViewport viewport = camera.gameObject.AddComponent<UIViewport> ();
		viewport.sourceCamera = uiCamera;
		viewport.topLeft = Make ("TopLeft", canvas.transform, -half, half).transform;
		viewport.bottomRight = Make ("BottomRight", canvas.transform, half, -half).transform;
		viewport.fullSize = 6.5f;

		// Left column: the level counter, the lives counter, then the joystick.
		GameObject left = Ui ("LeftColumn", canvas.transform, 100, 100);
		left.AddComponent<ResizeLeft> ().percent = 80;
		GameObject level = Ui ("BG_Level", left.transform, 200, 60);
		Text txtLevel = Ui ("CounterLevel", level.transform, 200, 60).AddComponent<Text> ();
		GameObject life = Ui ("BG_Life", left.transform, 200, 60);
		Ui ("ImageLife", life.transform, 40, 40).AddComponent<Image> ();
		Text txtLife = Ui ("CounterLife", life.transform, 100, 60).AddComponent<Text> ();
		GameObject joystick = Ui ("Joystick", left.transform, 200, 200);
		joystick.AddComponent<SimpleJoystick> ();
		// Base holds four trigger circles named Left, Right, Up and Down, each 50 by 50.
		GameObject zones = Ui ("Base", joystick.transform, 200, 200);
		foreach (string zone in new string[] { "Left", "Right", "Up", "Down" }) {
			Ui (zone, zones.transform, 50, 50).AddComponent<CircleCollider2D> ().isTrigger = true;
		}
		// Stick must be a direct child of Joystick with exactly this name: the SimpleJoystick stub
		// reads only its direct children, and Program's stick command finds it with
		// GameObject.Find. With the default MovementRange of 50, an offset of (25, -50) gives axes
		// of 0.5 and -1.
		GameObject stick = Ui ("Stick", joystick.transform, 60, 60);
		stick.AddComponent<CircleCollider2D> ();
		stick.AddComponent<Controller> ();

		// Right column: the sound toggle, the pause button, the enemy counters by type, and a Fire
		// object with no script.
		GameObject right = Ui ("RightColumn", canvas.transform, 100, 100);
		right.AddComponent<ResizeRight> ().percent = 80;
		GameObject soundButton = Ui ("Sound", right.transform, 100, 100);
		Ui ("Checkmark", Ui ("Background", soundButton.transform, 100, 100).transform, 100, 100);
		Toggle toggle = soundButton.AddComponent<Toggle> ();
		Sound sound = soundButton.AddComponent<Sound> ();
		// The toggle calls SoundChange on every change of value; the listener is added in code
		// where a scene would store it.
		toggle.onValueChanged.AddListener (delegate { sound.SoundChange (); });
		Ui ("Pause", right.transform, 100, 100).AddComponent<Pause> ();
		GameObject types = Ui ("BG_TypeEnemy", right.transform, 200, 200);
		Text[] txtTotalEnemy = new Text[4];
		for (int i = 0; i < 4; i++) {
			// Rows are named TypeEnemy1 to TypeEnemy4 and retagged after Ui, which leaves the
			// default tag. Each row's Text goes into txtTotalEnemy in that order, so index 0
			// belongs to TypeEnemy1.
			GameObject row = Ui ("TypeEnemy" + (i + 1), types.transform, 200, 50);
			row.tag = "UI_TypeEnemy";
			Ui ("Image", row.transform, 50, 50).AddComponent<Image> ();
			txtTotalEnemy [i] = Ui ("Text", row.transform, 100, 50).AddComponent<Text> ();
		}
		Ui ("Fire", right.transform, 100, 100);

		// The dialog is switched off only after its Resume, Menu and Rate children exist, so they
		// are built but start hidden along with it.
		DialogPause dialogPause = Make ("DialogPause", canvas.transform, 0, 0).AddComponent<DialogPause> ();
		dialogPause.dialog = Ui ("Dialog", dialogPause.transform, 100, 100);
		dialogPause.dialog.AddComponent<ResizeDialogPause> ();
		foreach (string button in new string[] { "Resume", "Menu", "Rate" }) {
			Ui (button, dialogPause.dialog.transform, 200, 80);
		}
		dialogPause.dialog.SetActive (false);

		ManagerGame game = Make ("ManagerGame", null, 0, 0).AddComponent<ManagerGame> ();
		game.txtLevel = txtLevel;
		game.txtTotalEnemy = txtTotalEnemy;

		// The lives counter from the left column is passed on because the player built in the map
		// holds it.
		BuildMap (txtLife);
	}

	static void BuildMap (Text txtLife)
	{
		// One Explosion template serves as every particle effect of the level: for bricks, shells,
		// tanks, the player and the eagle.
		ParticleSystem explosion = Prefab (Make ("Explosion", null, 0, 0)).AddComponent<ParticleSystem> ();
		// Brick and Stone share the Brick tag and a collider of size 1; only mTYPE_BRICK set to
		// STONE tells them apart.
		GameObject brick = Prefab (Make ("Brick", null, 0, 0, "Brick"));
		Box<Brick> (brick, 1).Brick_1 = explosion;
		GameObject stone = Prefab (Make ("Stone", null, 0, 0, "Brick"));
		Brick stoneBrick = Box<Brick> (stone, 1);
		stoneBrick.mTYPE_BRICK = TYPE_BRICK.STONE;
		stoneBrick.Brick_1 = explosion;

		// Walls stand at ±7 on each axis. The ones with x 0 (top and bottom) are 15 by 1, and the
		// side ones are 1 by 15, so each spans -7.5 to 7.5, the corners overlap and the inner
		// faces stand at ±6.5.
		foreach (Vector3 border in new Vector3[] { new Vector3 (-7, 0), new Vector3 (7, 0), new Vector3 (0, 7), new Vector3 (0, -7) }) {
			GameObject wall = Make ("Border", null, border.x, border.y, "Border");
			wall.AddComponent<BoxCollider2D> ().size = border.x == 0 ? new Vector2 (15, 1) : new Vector2 (1, 15);
		}
		// A row of bricks at y 2 for x from -5 to 5, skipping 0, -3 and 3: eight bricks, with the
		// gaps above the three stones.
		for (int x = -5; x <= 5; x++) {
			if (x != 0 && x != 3 && x != -3) {
				Object.Instantiate (brick, new Vector3 (x, 2, 0), brick.transform.rotation);
			}
		}
		foreach (Vector3 position in new Vector3[] { new Vector3 (0, 0), new Vector3 (-3, -2), new Vector3 (3, -2) }) {
			Object.Instantiate (stone, position, stone.transform.rotation);
		}

		// Five bricks ring the eagle at (0, -6): left, top-left, top, top-right and right of it.
		// They are copied at world positions and then parented to ProtectRoundEagle, which stays
		// at the origin, so they do not move. Brick holds the brick and stone templates, in that
		// order.
		ManagerProtectRoundEagle ring = Make ("ProtectRoundEagle", null, 0, 0).AddComponent<ManagerProtectRoundEagle> ();
		ring.Brick = new GameObject[] { brick, stone };
		foreach (Vector3 position in new Vector3[] { new Vector3 (-1, -6), new Vector3 (-1, -5), new Vector3 (0, -5), new Vector3 (1, -5), new Vector3 (1, -6) }) {
			Object.Instantiate (brick, position, brick.transform.rotation).transform.SetParent (ring.transform);
		}
		GameObject eagle = Make ("Eagle", null, 0, -6);
		eagle.AddComponent<BoxCollider2D> ();

		// GrouptEnemy is only an empty named object.
		Make ("GrouptEnemy", null, 0, 0);
		ManagerEnemy managerEnemy = Make ("ManagerEnemy", null, 0, 0).AddComponent<ManagerEnemy> ();
		managerEnemy.Add = Prefab (Make ("Add", null, 0, 0));
		// Three spawn points under PositionStart, at x -6, 0 and 6 and y 6, just inside the top
		// wall's face at 6.5.
		managerEnemy.ListPositionStart = Make ("PositionStart", null, 0, 0);
		foreach (float x in new float[] { -6, 0, 6 }) {
			Make ("Start", managerEnemy.ListPositionStart.transform, x, 6);
		}
		// Enemy shell templates: both are tagged FireEnemy, with a 0.2 collider and speed 4.
		// Enemy_1 to Enemy_3 share Fire_Enemy_1, and Enemy_4 uses Fire_Enemy_4.
		GameObject fireEnemy1 = Prefab (Make ("Fire_Enemy_1", null, 0, 0, "FireEnemy"));
		Box<Fire_Enemy_1> (fireEnemy1, 0.2f).moveSpeed = 4;
		fireEnemy1.GetComponent<Fire_Enemy_1> ().ParticleSystem_Fire_Enemy = explosion;
		GameObject fireEnemy4 = Prefab (Make ("Fire_Enemy_4", null, 0, 0, "FireEnemy"));
		Box<Fire_Enemy_4> (fireEnemy4, 0.2f).moveSpeed = 4;
		fireEnemy4.GetComponent<Fire_Enemy_4> ().ParticleSystem_Fire_Enemy = explosion;

		// Each tank template is tagged with its own name and has a 0.9 collider, an inactive Led
		// child and a firing point 0.7 above its centre; a ManagerEnemy_N object holds it. Speed
		// and limitLife for tanks 1 to 4: 1.5 and 1, 2 and 2, 1.5 and 3, 1 and 4.
		GameObject tank1 = Prefab (Make ("Enemy_1", null, 0, 0, "Enemy_1"));
		Enemy_1 enemy1 = Box<Enemy_1> (tank1, 0.9f);
		enemy1.Led = Inactive ("Led", tank1.transform);
		enemy1.PositionFire = Make ("PositionFire", tank1.transform, 0, 0.7f);
		enemy1.Fire_Enemy_1 = fireEnemy1;
		enemy1.ParticleSystem_Enemy_1_Dead = explosion;
		enemy1.moveSpeed = 1.5f;
		enemy1.limitLife = 1;
		Make ("ManagerEnemy_1", null, 0, 0).AddComponent<ManagerEnemy_1> ().Enemy = tank1;

		GameObject tank2 = Prefab (Make ("Enemy_2", null, 0, 0, "Enemy_2"));
		Enemy_2 enemy2 = Box<Enemy_2> (tank2, 0.9f);
		enemy2.Led = Inactive ("Led", tank2.transform);
		enemy2.PositionFire = Make ("PositionFire", tank2.transform, 0, 0.7f);
		enemy2.Fire_Enemy_1 = fireEnemy1;
		enemy2.ParticleSystem_Enemy_2_Dead = explosion;
		enemy2.moveSpeed = 2;
		enemy2.limitLife = 2;
		Make ("ManagerEnemy_2", null, 0, 0).AddComponent<ManagerEnemy_2> ().Enemy = tank2;

		GameObject tank3 = Prefab (Make ("Enemy_3", null, 0, 0, "Enemy_3"));
		// Only Enemy_3 adds a trigger circle and a PointEffector2D before Box adds its box, so it
		// carries two colliders, with the circle first in its component list.
		tank3.AddComponent<CircleCollider2D> ().isTrigger = true;
		tank3.AddComponent<PointEffector2D> ();
		Enemy_3 enemy3 = Box<Enemy_3> (tank3, 0.9f);
		enemy3.Led = Inactive ("Led", tank3.transform);
		enemy3.PositionFire = Make ("PositionFire", tank3.transform, 0, 0.7f);
		enemy3.Fire_Enemy_1 = fireEnemy1;
		enemy3.ParticleSystem_Enemy_3_Dead = explosion;
		enemy3.moveSpeed = 1.5f;
		enemy3.limitLife = 3;
		Make ("ManagerEnemy_3", null, 0, 0).AddComponent<ManagerEnemy_3> ().Enemy = tank3;

		GameObject tank4 = Prefab (Make ("Enemy_4", null, 0, 0, "Enemy_4"));
		Enemy_4 enemy4 = Box<Enemy_4> (tank4, 0.9f);
		enemy4.Led = Inactive ("Led", tank4.transform);
		// Enemy_4 fires from two points, at x -0.25 and 0.25, instead of from one PositionFire.
		enemy4.Point = new GameObject[] { Make ("Point0", tank4.transform, -0.25f, 0.7f), Make ("Point1", tank4.transform, 0.25f, 0.7f) };
		enemy4.Fire_Enemy_4 = fireEnemy4;
		enemy4.ParticleSystem_Enemy_4_Dead = explosion;
		enemy4.moveSpeed = 1;
		enemy4.limitLife = 4;
		Make ("ManagerEnemy_4", null, 0, 0).AddComponent<ManagerEnemy_4> ().Enemy = tank4;

		ManagerItem managerItem = Make ("ManagerItem", null, 0, 0).AddComponent<ManagerItem> ();
		// Eight item templates, each named and tagged Item_ plus its word, such as Item_Boom.
		// ManagerItem.Item keeps this order, from index 0 for Boom to index 7 for TankLevel2. Each
		// has a trigger box of size 1 and a timeDelayDestroy of 10.
		string[] items = { "Boom", "Fire", "Gun", "ProtectRound", "Shovel", "SpeedUp", "Stop", "TankLevel2" };
		managerItem.Item = new GameObject[items.Length];
		for (int i = 0; i < items.Length; i++) {
			GameObject item = Prefab (Make ("Item_" + items [i], null, 0, 0, "Item_" + items [i]));
			item.AddComponent<Renderer> ();
			item.AddComponent<TweenAlpha> ();
			Box<KillItem> (item, 1, true).timeDelayDestroy = 10;
			managerItem.Item [i] = item;
		}

		// The player starts at (-2.5, -6), left of the eagle's ring, which spans x -1 to 1.
		GameObject player = Make ("Player", null, -2.5f, -6);
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<TweenAlpha> ();
		ManagerPlayer managerPlayer = Box<ManagerPlayer> (player, 0.9f);
		managerPlayer.TankLevel1 = Make ("TankLevel1", player.transform, 0, 0);
		// TankLevel1 starts active and TankLevel2 inactive. ProtectiveRound starts inactive with
		// its own TweenAlpha, and its timeDelayProtectiveRound is set to 3 below.
		managerPlayer.TankLevel2 = Inactive ("TankLevel2", player.transform);
		managerPlayer.PositionFire = Make ("PositionFire", player.transform, 0, 0.7f);
		managerPlayer.Point = new GameObject[] { Make ("Point0", player.transform, -0.25f, 0.7f), Make ("Point1", player.transform, 0.25f, 0.7f) };
		managerPlayer.ProtectiveRound = Inactive ("ProtectiveRound", player.transform);
		managerPlayer.ProtectiveRound.AddComponent<TweenAlpha> ();
		managerPlayer.SwitchPlayerEffect = explosion;
		managerPlayer.ParticleSystem_Player_Dead = explosion;
		managerPlayer.ParticleSystem_Eagle_Dead = explosion;
		managerPlayer.Eagle = eagle;
		// Player shells are tagged Fire: Fire1 does 1 damage and Fire2 does 2, both at speed 5.
		// They sit in listFire as index 0 and index 1.
		GameObject shell1 = Prefab (Make ("Fire1", null, 0, 0, "Fire"));
		Fire1 fire1 = Box<Fire1> (shell1, 0.2f);
		fire1.moveSpeed = 5;
		fire1.damageOfFire = 1;
		fire1.ParticleSystem_Fire_Player = explosion;
		GameObject shell2 = Prefab (Make ("Fire2", null, 0, 0, "Fire"));
		Fire2 fire2 = Box<Fire2> (shell2, 0.2f);
		fire2.moveSpeed = 5;
		fire2.damageOfFire = 2;
		fire2.ParticleSystem_Fire_Player = explosion;
		managerPlayer.listFire = new GameObject[] { shell1, shell2 };
		managerPlayer.txtLife = txtLife;
		// The player starts with Life 3, moveSpeed 3 and speedUp 1.
		managerPlayer.timeDelayProtectiveRound = 3;
		managerPlayer.Life = 3;
		managerPlayer.moveSpeed = 3;
		managerPlayer.speedUp = 1;
	}
}
