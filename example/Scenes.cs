// The host's part: builds, in code, the objects of each scene that the game's scripts look up, with
// the fields an editor would set. Sprites and clips are named blanks; no scene or prefab files.
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// Engine.Start loads buildOrder[0], Splash, and Application.LoadLevel(int) looks scenes up by
	/// position in this array, so index 1 is MainMenu and index 4 is HowToPlay. Engine.Load calls
	/// scenes[name] directly, so every name in the order needs an entry here.
	/// </summary>
	public static void Register() {
		Engine.buildOrder = new string[] { "Splash", "MainMenu", "World", "GamePlay", "HowToPlay" };
		Engine.scenes["Splash"] = Splash;
		Engine.scenes["MainMenu"] = MainMenu;
		Engine.scenes["World"] = World;
		Engine.scenes["GamePlay"] = GamePlay;
		Engine.scenes["HowToPlay"] = HowToPlay;
	}

	// Rows, columns, starting tile, then the blocked tiles; each layout has a path through every
	// open tile. The four worlds share them.
	static readonly int[][] layouts = {
		new int[] { 2, 2, 0 },
		new int[] { 3, 3, 0 },
		new int[] { 3, 3, 0, 4 },
		new int[] { 3, 4, 1, 5 },
		new int[] { 4, 4, 4, 5, 11 },
		new int[] { 3, 3, 4 },
		new int[] { 4, 3, 3, 4 },
		new int[] { 4, 4, 0 },
	};

	/// <summary>
	/// Engine.Load runs each scene builder while building is set, so no component wakes until the
	/// whole scene exists. The order of the AddComponent calls therefore does not limit what a
	/// component can find in Awake. The next load destroys every root made here unless its keep
	/// flag is set.
	/// </summary>
	static void Splash() {
		MainCamera();
		GameObject saver = Make("LevelStateSaver", "Saver", 0, 0);
		saver.AddComponent<SaveLevelInformation>().timeLimit = new float[] { 60, 90, 120, 150 };

		GameObject inputObj = Make("InputManager", "InputManager", 0, 0);
		inputObj.AddComponent<AudioSource>();
		InputManager input = inputObj.AddComponent<InputManager>();
		input.clickSound = Clip("Click", 0.1f);
		input.pauseOption = PauseMenu();
		input.removeAds = ProPopup<REmoveAdsManager>("RemoveAds");

		GameObject music = Make("MusicPlayer", "MusicPlayer", 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicPlayerManager>().ambientSound = Clip("Ambient", 90);

		GameObject banner = Make("Banner", "Untagged", 0, 0);
		banner.AddComponent<BannerShow>();
		banner.AddComponent<AdManager>();
		banner.AddComponent<DontDestroy>();

		// Text takes the shown text as its second argument, so "Logo" is what the splash displays,
		// and the object itself is Untagged.
		GameObject splash = Text("Splash", "Logo", 0, 0);
		splash.AddComponent<AudioSource>();
		splash.AddComponent<CheckAudioSetting>();
		splash.AddComponent<TextBlinker>();
		splash.AddComponent<SplashScreenManager>().logoSound = Clip("LogoSound", 1f);
	}

	static void MainMenu() {
		MainCamera();
		GameObject generatorObj = Make("Generator", "Generator", 0, 0);
		generatorObj.AddComponent<AchivementManager>();
		Generator generator = generatorObj.AddComponent<Generator>();
		// Each MenuItem result is a prefab held by the generator. The title, the three links and
		// the world list therefore show nothing until copies of them are made.
		generator.gameName = MenuItem("Title", "Untagged", "Find the Path", info => { info.top = true; info.middle = true; });
		generator.gameName.GetComponent<SlideInOut>().enabled = false;
		generator.gameName.AddComponent<EnableAfterTSeconds>().enableAfter = 0.1f;
		generator.credits = MenuItem("Credits", "Credits", "Credits", info => info.leftLeftOfMiddle = true);
		generator.updates = MenuItem("Updates", "Updates", "Updates", info => info.middle = true);
		generator.tutorial = MenuItem("Tutorial", "HowToPlay", "How to play", info => info.rightRightOfMiddle = true);
		generator.world1 = MenuItem("WorldList", "Untagged", null, info => { info.vertical = false; info.left = true; });
		for(int w = 1; w <= 4; w++) {
			// Odd worlds go left and the first two go on top, relative to the list: world 1 at
			// (-1.3, 1.3), 2 at (1.3, 1.3), 3 at (-1.3, -1.3) and 4 at (1.3, -1.3). The empty
			// label still adds a TextMesh.
			GameObject world = Button("World" + w, "World", w % 2 == 1 ? -1.3f : 1.3f, w <= 2 ? 1.3f : -1.3f, "", generator.world1.transform);
			// A 1.2 square box replaces Button's 1.4 by 0.6 box. With centres 2.6 apart, the four
			// boxes leave a gap of 1.4 between neighbours.
			world.GetComponent<BoxCollider2D>().size = new Vector2(1.2f, 1.2f);
			world.AddComponent<WorldInformation>().worldNum = w;
			world.AddComponent<PercentageManager>().worldIndex = w;
		}

		GameObject rateUs = Prefab(Make("RateUs", "RateUs", 0, 0));
		RateUs rate = rateUs.AddComponent<RateUs>();
		rate.generateBlur = true;
		rate.blur = Blur();
		rate.text1 = Prefab(Text("RateText1", "Enjoying the game?", 0, 0));
		rate.text2 = Prefab(Text("RateText2", "Rate it in the store", 0, 0));
		rate.sure = Prefab(Button("Sure", "Sure", 0, 0, "Sure"));
		rate.notSure = Prefab(Button("NotSure", "NotSure", 0, 0, "Not now"));
		rate.text1Pos = 2f;
		rate.text2Pos1 = 1.2f;
		rate.surePos1 = 0f;
		rate.noPos1 = -1f;
		generator.rateUsObj = rateUs;

		// With an orthographic size of 5 on a 480 by 800 screen, a pixel is 0.0125 units, so the
		// view spans x from -3 to 3. Boxes 1.4 wide at -2.2, -0.75, 0.75 and 2.2 stay inside that
		// span, and their spacing of 1.45 to 1.5 keeps neighbours from overlapping.
		Button("Pro", "Pro", -2.2f, 2.6f, "No ads");
		Button("Camera", "Camera", -0.75f, 2.6f, "Screenshot");
		Button("Version", "Version", 0.75f, 2.6f, "Share").AddComponent<VersionCodeManager>();
		// This object has no sprite, text or collider, so it cannot be tapped and the screen text
		// leaves it out.
		Make("ShareButton", "Untagged", 0, 0).AddComponent<NativeShare>().shareText = "I am drawing paths in Find the Path";
		Button("FaceBook", "FaceBook", 2.2f, 2.6f, "Facebook");
	}

	static void World() {
		// In this scene the camera carries the sound, camera and swipe scripts. The page counter,
		// world name and menu button are its children, placed relative to it.
		GameObject cam = MainCamera();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<CameraCorrector>();
		CameraMovement movement = cam.AddComponent<CameraMovement>();
		movement.numOfCards = 2;
		movement.speed = 2f;
		movement.fwd = Clip("Forward", 0.2f);
		movement.bck = Clip("Back", 0.2f);
		SwipeManager swipe = cam.AddComponent<SwipeManager>();
		swipe.minSwipeDistX = 100f;
		swipe.clickSound = Clip("Click", 0.1f);

		GameObject counter = Make("PageCounter", "PageCounter", 0, -3.5f, cam.transform);
		for(int page = 1; page <= 2; page++) {
			GameObject pageObj = Sprite(page.ToString(), "Untagged", page == 1 ? -0.3f : 0.3f, 0, counter.transform);
			PageCounterManager pageManager = pageObj.AddComponent<PageCounterManager>();
			// One sprite serves both as blockedTile and as what the marker shows, replacing the
			// "1" or "2" blank that Sprite gave it.
			pageManager.blockedTile = pageObj.GetComponent<SpriteRenderer>().sprite = Blank("PageOff");
			pageManager.coloredTile = new Sprite[] { Blank("PageWorld1"), Blank("PageWorld2"), Blank("PageWorld3"), Blank("PageWorld4") };
		}
		Text("WorldName", "", 0, 4f, cam.transform).AddComponent<WorldNameSpriteChanger>().worldNames = new string[] { "Meadow", "Desert", "Glacier", "Volcano" };
		Button("ExitToMenu", "ExitToMenu", -2.2f, 4.4f, "Menu", cam.transform);

		BoardGenerator board = Make("Board", "Untagged", 0, 0).AddComponent<BoardGenerator>();
		// Levels builds a fresh set of eight level prefabs on each call, one per layout, so
		// GamePlay gets a separate set.
		board.levelsObj = Levels();
		board.noOfRows = 2;
		board.noOfColumns = 2;
		board.tileSize = new Vector2(1.5f, 1.5f);
		board.gapBetweenTiles = 5f;

		for(int w = 1; w <= 4; w++) {
			GameObject background = Sprite("Background" + w, "Untagged", 0, 0);
			background.AddComponent<DestroyMe>().worldIndex = w;
			background.AddComponent<GetPosition>();
		}
	}

	/// <summary>
	/// Brain, board generator and audio share one object tagged Brain. In playerPrefab, index 0
	/// holds world 1's tile, with sprite PlayerWorld1.
	/// </summary>
	static void GamePlay() {
		MainCamera();
		GameObject board = Make("Board", "Brain", 0, 0);
		BrainOfGame brain = board.AddComponent<BrainOfGame>();
		BoardGenerator generator = board.AddComponent<BoardGenerator>();
		board.AddComponent<AudioSource>();
		brain.playerPrefab = new GameObject[] { PlayerTile(1), PlayerTile(2), PlayerTile(3), PlayerTile(4) };
		brain.playerTileHolderPrefab = Prefab(Make("PlayerTileHolder", "Untagged", 0, 0));
		brain.afterWin = AfterWin();
		brain.winSound = Clip("Win", 1f);
		brain.playerPlaceSound = Clip("Place", 0.1f);
		generator.tilePrefab = Tile();
		// This 1 by 1 tile size equals the colliders that Tile and PlayerTile give their prefabs.
		generator.tileSize = new Vector2(1, 1);
		generator.levelsObj = Levels();
		generator.offset = 0.5f;
		generator.timeInterval = 2f;

		Generator menu = Make("Generator", "Generator", 0, 0).AddComponent<Generator>();
		menu.gameInputManager = Prefab(Make("GameInputController", "Untagged", 0, 0));
		menu.gameInputManager.AddComponent<GameInputController>();
		GameObject firstTime = Prefab(Make("FirstTime", "Untagged", 0, 0));
		FirstTimePlaythrough prompt = firstTime.AddComponent<FirstTimePlaythrough>();
		prompt.blur = Blur();
		prompt.text = Prefab(Text("FirstTimeText", "First time? See how to play", 0, 0));
		prompt.yesBtn = Prefab(Button("Yes", "Yes", 0, 0, "Yes"));
		prompt.noBtn = Prefab(Button("No", "No", 0, 0, "No"));
		prompt.textPos = 1.2f;
		prompt.yesPos = 0f;
		prompt.noPos = -1f;
		menu.firstTimer = firstTime;

		Sprite("TimeHolder", "TimeHolder", 0, 4.3f);
		GameObject timer = Text("Timer", "", 0, 4.3f);
		// Text always leaves an object Untagged, so the tag is set afterwards.
		timer.tag = "Timer";
		timer.AddComponent<TimerManager>();
		GameObject timeBar = Make("TimeBar", "TimeBar", 0, 3.7f);
		// The bar has ten segments 0.5 apart, named 1 to 10. Segment 1 sits at x -2.25 and segment
		// 10 at 2.25, so the bar is centred on 0.
		for(int i = 1; i <= 10; i++)
			Sprite(i.ToString(), "Untagged", -2.25f + 0.5f * (i - 1), 0, timeBar.transform);
		// A null label gives the button no TextMesh. Its caption is the empty child text 0.4 below
		// it.
		GameObject solve = Button("Solve", "Solve", 2.2f, 4.3f, null);
		solve.AddComponent<SolverManager>().proFeatures = ProPopup<ProFeaturesManager>("ProFeatures");
		Text("Text", "", 0, -0.4f, solve.transform);
		Button("PauseMenu", "PauseMenu", -2.2f, 4.3f, "Pause");
		Make("FullAd", "Untagged", 0, 0).AddComponent<FullAds>();
		Text("LevelName", "", 0, 3.1f).AddComponent<LevelNameTextManager>();
		Button("Debugger", "Debugger", 2.2f, -4.4f, "Debug");
	}

	static void HowToPlay() {
		MainCamera();
		GameObject howTo = Text("HowTo", "Draw one path through every open tile, around the blocked ones, before the time runs out.", 0, 1f);
		howTo.AddComponent<GUIText>();
		howTo.AddComponent<GuiCorrector>().fontSize = 0.2f;
		// The hand is a prefab rather than a child of HowTo, so it is not on screen unless a copy
		// is made.
		howTo.AddComponent<EnableChild>().child = Prefab(Sprite("Hand", "Untagged", 0, 0));
		Button("ExitToMenu", "ExitToMenu", -2.2f, 4.4f, "Back");
	}

	// A level of the World screen: one for each layout, numbered by BoardGenerator.
	static GameObject[] Levels() {
		// Every level's StarManager shares this one star prefab. It has five sprites: one for each
		// of the four worlds and an empty one.
		GameObject star = Prefab(Sprite("Star", "Untagged", 0, 0));
		star.AddComponent<LevelSpriteChanger>().levels = WorldSprites("Star", true);
		GameObject[] levels = new GameObject[layouts.Length];
		for(int n = 0; n < layouts.Length; n++) {
			int[] l = layouts[n];
			GameObject level = Prefab(Button("Level", "Level", 0, 0, null));
			// The renderer gets no sprite, so until one is set the screen text lists the level
			// without a sprite name.
			level.AddComponent<SpriteRenderer>();
			level.GetComponent<BoxCollider2D>().size = new Vector2(1.5f, 1.5f);
			LevelInformation info = level.AddComponent<LevelInformation>();
			info.numOfRows1 = info.numOfRows2 = info.numOfRows3 = info.numOfRows4 = l[0];
			info.numOfColumns1 = info.numOfColumns2 = info.numOfColumns3 = info.numOfColumns4 = l[1];
			info.startingPosition1 = info.startingPosition2 = info.startingPosition3 = info.startingPosition4 = l[2];
			// l[3..] copies the tail into a new array, and the four fields share it. For example,
			// {4, 4, 4, 5, 11} gives 4 rows, 4 columns, start 4 and blocked {5, 11}, while {2, 2,
			// 0} gives an empty list.
			info.blockedNodes1 = info.blockedNodes2 = info.blockedNodes3 = info.blockedNodes4 = l[3..];
			level.AddComponent<LevelSpriteChanger>().levels = WorldSprites("Level", false);
			ZoomInOut zoom = level.AddComponent<ZoomInOut>();
			zoom.destinationScale = new Vector3(1.2f, 1.2f, 1);
			zoom.speed = 1f;
			StarManager stars = level.AddComponent<StarManager>();
			stars.star = star;
			stars.leftMargin = -0.5f;
			stars.gap = 0.5f;
			// The block overlay is inactive, so Engine.Active skips it, and copies keep it
			// inactive until it is switched on.
			Sprite("Block", "Untagged", 0, 0, level.transform).SetActive(false);
			Text("LevelNumber", "", 0, 0.3f, level.transform);
			levels[n] = level;
		}
		return levels;
	}

	static GameObject Tile() {
		// A tile is a 1 by 1 box with an empty renderer. TileInfo's sprites are Open at index 0
		// and Blocked at index 1.
		GameObject tile = Prefab(Button("Tile", "Tile", 0, 0, null));
		tile.GetComponent<BoxCollider2D>().size = new Vector2(1, 1);
		tile.AddComponent<SpriteRenderer>();
		tile.AddComponent<TileInfo>().tileGFX = new Sprite[] { Blank("Open"), Blank("Blocked") };
		RandomRotator rotator = tile.AddComponent<RandomRotator>();
		rotator.isSquare = true;
		rotator.minRotationSpeed = 0.5f;
		rotator.maxRotationSpeed = 1f;
		return tile;
	}

	static GameObject PlayerTile(int world) {
		GameObject player = Prefab(Button("PlayerTile", "Player", 0, 0, null));
		player.GetComponent<BoxCollider2D>().size = new Vector2(1, 1);
		player.AddComponent<SpriteRenderer>().sprite = Blank("PlayerWorld" + world);
		player.AddComponent<PlayerTileInformation>();
		// The connectors sit at half the tile size, 0.5, so each lies on one edge of the 1 by 1
		// box. All four start inactive.
		Sprite("UpConnector", "Untagged", 0, 0.5f, player.transform).SetActive(false);
		Sprite("DownConnector", "Untagged", 0, -0.5f, player.transform).SetActive(false);
		Sprite("LeftConnector", "Untagged", -0.5f, 0, player.transform).SetActive(false);
		Sprite("RightConnector", "Untagged", 0.5f, 0, player.transform).SetActive(false);
		PlayerTouchEffect effect = Make("Anim", "Untagged", 0, 0, player.transform).AddComponent<PlayerTouchEffect>();
		effect.destinationScale = new Vector3(1, 1, 1);
		effect.speed = 2f;
		return player;
	}

	static GameObject AfterWin() {
		GameObject holder = Prefab(Make("AfterWin", "AfterWinHolder", 0, 0));
		AfterWinOptionManager options = holder.AddComponent<AfterWinOptionManager>();
		GameObject scoreboard = Prefab(Make("Scoreboard", "Untagged", 0, 0));
		StarManager stars = scoreboard.AddComponent<StarManager>();
		stars.isUserDefined = true;
		stars.text = new string[] { "Out of time", "One star", "Two stars", "Three stars", "New best!" };
		// The won stars sit at x = i - 2, that is -1, 0 and 1. Each gets the four world star
		// sprites and no empty one.
		for(int i = 1; i <= 3; i++)
			Sprite("WonStar" + i, "Untagged", i - 2, 0.8f, scoreboard.transform).AddComponent<LevelSpriteChanger>().levels = WorldSprites("Star", false);
		Text("ScoreboardText", "", 0, 0.2f, scoreboard.transform);
		string[] times = { "Gold", "Silver", "Bronze" };
		for(int i = 0; i < 3; i++)
			Text(times[i], "", 1.5f * (i - 1), -0.4f, scoreboard.transform).AddComponent<GetTimer>();
		Text("TimeTaken", "", 0, -1f, scoreboard.transform).AddComponent<GetTimer>();
		Text("WinText", "", 0, 1.5f, scoreboard.transform).AddComponent<WinTextManager>().winTextStr = new string[] { "Well done!", "Solved!", "Nice path!" };
		options.scoreboard = scoreboard;
		options.nextLevel = Prefab(Button("NextLevel", "NextLevel", 0, 0, "Next level"));
		options.restart = Prefab(Button("Restart", "Restart", 0, 0, "Restart"));
		options.exitToMenu = Prefab(Button("ExitToMenu", "ExitToMenu", 0, 0, "Menu"));
		// HideUnhide, Volume and Blur are separate prefabs, not children of the holder.
		// Engine.Copy of the holder copies only these references, so every copy points at the same
		// three objects.
		options.hideUnhide = HideUnhide();
		options.volume = Volume();
		options.blur = Blur();
		options.yPosScoreboard = 2.2f;
		options.yPosNextLevel = -0.6f;
		options.yPosRestart = -1.6f;
		options.yPosExitToMenu = -2.6f;
		return holder;
	}

	static GameObject PauseMenu() {
		GameObject holder = Prefab(Make("Pause", "PauseHolder", 0, 0));
		PauseOptionManager pause = holder.AddComponent<PauseOptionManager>();
		pause.unPause = Prefab(Button("UnPause", "UnPause", 0, 0, "Resume"));
		pause.restart = Prefab(Button("Restart", "Restart", 0, 0, "Restart"));
		pause.exitToMenu = Prefab(Button("ExitToMenu", "ExitToMenu", 0, 0, "Menu"));
		pause.hideUnhide = HideUnhide();
		pause.volume = Volume();
		pause.blur = Blur();
		// The buttons are 1.2 apart, twice their height of 0.6, so their boxes do not touch.
		pause.yPosUnPause = 1.2f;
		pause.yPosRestart = 0f;
		pause.yPosExitToMenu = -1.2f;
		return holder;
	}

	// The remove-ads and pro popups share their parts.
	static GameObject ProPopup<T>(string name) where T : MonoBehaviour, new() {
		GameObject popup = Prefab(Make(name, "ProFeatures", 0, 0));
		// dynamic sets these fields by name on either manager type. A type lacking one of them
		// fails only at run time, with a binder exception.
		dynamic manager = popup.AddComponent<T>();
		manager.blur = Blur();
		manager.logo = Prefab(Sprite("ProLogo", "Untagged", 0, 0));
		manager.text = Prefab(Text("ProText", "Go pro: no ads, more hints", 0, 0));
		manager.buyBtn = Prefab(Button("Buy", "Buy", 0, 0, "Buy"));
		manager.noBtn = Prefab(Button("NoThanks", "NoThanks", 0, 0, "No thanks"));
		manager.logoPos = 2.5f;
		manager.textPos = 1.5f;
		manager.buyPos = 0f;
		manager.noPos = -1f;
		return popup;
	}

	// Placed where the holder is; its box sits in the bottom left corner.
	static GameObject HideUnhide() {
		GameObject hide = Prefab(Button("HideUnhide", "Untagged", 0, 0, "Hold to peek"));
		// The box centre is the object's position plus this offset. With the object at the origin
		// that is (-2.2, -4.3), about pixel 64, 56 on the 480 by 800 screen.
		hide.GetComponent<BoxCollider2D>().offset = new Vector2(-2.2f, -4.3f);
		hide.AddComponent<HideUnhideController>();
		return hide;
	}

	// Placed where the holder is; its box sits in the bottom right corner.
	static GameObject Volume() {
		GameObject volume = Prefab(Button("Volume", "Volume", 0, 0, null));
		volume.GetComponent<BoxCollider2D>().offset = new Vector2(2.2f, -4.3f);
		volume.AddComponent<SpriteRenderer>();
		volume.AddComponent<LevelSpriteChanger>().levels = new Sprite[] { Blank("VolumeOff"), Blank("VolumeOn") };
		return volume;
	}

	static GameObject MenuItem(string name, string tag, string label, System.Action<MenuItemInformation> place) {
		// A null label gives a bare object with no collider. Any other label gives a Button
		// showing that text.
		GameObject item = Prefab(label == null ? Make(name, tag, 0, 0) : Button(name, tag, 0, 0, label));
		MenuItemInformation info = item.AddComponent<MenuItemInformation>();
		info.vertical = true;
		info.unitsToMove = 1.5f;
		info.speed = 2f;
		// place runs after the defaults so a caller can override them, as the world list does with
		// vertical.
		place(info);
		item.AddComponent<SlideInOut>();
		GameObject underline = Sprite("UnderLine", "Underline", 0, -0.35f, item.transform);
		// With its renderer off and no text or collider, the underline is left out of the screen
		// text.
		underline.GetComponent<SpriteRenderer>().enabled = false;
		return item;
	}

	static GameObject Blur() {
		return Prefab(Sprite("Blur", "Untagged", 0, 0));
	}

	static Sprite[] WorldSprites(string name, bool withEmpty) {
		// With withEmpty true, "Star" gives StarWorld1 to StarWorld4 at indexes 0 to 3 and
		// StarEmpty at index 4. With false, the array stops at four.
		Sprite[] sprites = new Sprite[withEmpty ? 5 : 4];
		for(int i = 0; i < sprites.Length; i++)
			sprites[i] = Blank(i < 4 ? name + "World" + (i + 1) : name + "Empty");
		return sprites;
	}

	static GameObject MainCamera() {
		GameObject cam = Make("Main Camera", "MainCamera", 0, 0);
		// Camera.main finds this object by its MainCamera tag. Its default orthographic size of 5
		// shows x from -3 to 3 and y from -5 to 5.
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		return cam;
	}

	static GameObject Make(string name, string tag, float x, float y, Transform parent = null) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		// The parent is set before the position, so x and y are local to the parent.
		if(parent != null)
			go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Sprite(string name, string tag, float x, float y, Transform parent = null) {
		GameObject go = Make(name, tag, x, y, parent);
		go.AddComponent<SpriteRenderer>().sprite = Blank(name);
		return go;
	}

	static GameObject Text(string name, string text, float x, float y, Transform parent = null) {
		GameObject go = Make(name, "Untagged", x, y, parent);
		go.AddComponent<TextMesh>().text = text;
		return go;
	}

	// A tappable box; with a label it shows as a text.
	static GameObject Button(string name, string tag, float x, float y, string label, Transform parent = null) {
		GameObject go = Make(name, tag, x, y, parent);
		// Every button starts with a 1.4 by 0.6 box. An empty label still adds a TextMesh, while a
		// null label adds none.
		go.AddComponent<BoxCollider2D>().size = new Vector2(1.4f, 0.6f);
		if(label != null)
			go.AddComponent<TextMesh>().text = label;
		return go;
	}

	static GameObject Prefab(GameObject go) {
		// Engine.Prefab takes the object out of the roots, and its children go with it.
		return Engine.Prefab(go);
	}

	static Sprite Blank(string name) {
		// Each call makes a new sprite with only its name set, so equal names still give distinct
		// objects.
		return new Sprite { name = name };
	}

	static AudioClip Clip(string name, float length) {
		return new AudioClip { name = name, length = length };
	}
}
