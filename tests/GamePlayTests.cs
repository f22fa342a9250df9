/*
 * Plays the GamePlay scene with typed taps, drags and waits, and checks the board, the drawn path,
 * saved progress and stars, hints, the timer, and the pause and tutorial popups. OpenLevel begins
 * each test with Play.Start, which wipes PlayerPrefs, then taps through the menu and world screens
 * to one level. Tile and At turn a tile index into screen coordinates, so Drag can trace a path
 * over tiles. PathShown reads the path back from the Player-tagged objects. The assembly runs
 * tests one at a time, since they share the static engine and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests {
	/// <summary>
	/// Tap positions of the first four level buttons on the world's first page, indexed by level
	/// number minus one.
	/// </summary>
	static readonly string[] levelAt = { "160 480", "320 480", "160 320", "320 320" };

	// Level n of the first world's first page, the levels before it won; the prefs given after.
	static void OpenLevel(int n, params object[] prefs) {
		// Pairs are set in order, so a later pair such as FirstTimer -1 overrides these.
		// World1LevelCompleted holds the zero-based index of the last won level, as the win test
		// reads 0 after level 1. So n - 2 gives -1 (none won) for level 1 and 2 for level 4.
		Play.Start(new object[] { "FirstTimer", 1, "World1LevelCompleted", n - 2 }.Concat(prefs).ToArray());
		// 136 444 is where the main menu shows World1. The waits let the splash and each scene
		// change finish before the next tap.
		Play.Type("wait 2.5", "tap 136 444", "wait 1", "tap " + levelAt[n - 1], "wait 1.5");
	}

	static GameObject Tile(int index) {
		// Blocked tiles carry another tag, so both tags are searched. Single makes the test fail
		// if the index matches no tile or more than one.
		return GameObject.FindGameObjectsWithTag("Tile").Concat(GameObject.FindGameObjectsWithTag("BlockedTile")).Single(t => t.GetComponent<TileInfo>().index == index);
	}

	static string At(int tile) {
		// The world position becomes screen pixels, rounded to the whole numbers the typed
		// commands take.
		Vector3 p = Camera.main.WorldToScreenPoint(Tile(tile).transform.position);
		return Mathf.RoundToInt(p.x) + " " + Mathf.RoundToInt(p.y);
	}

	static string Drag(params int[] tiles) {
		// The first tile gets a press and each later one a move, then a release. For example,
		// Drag(0, 1, 3, 2) types down, move, move, move, up. The console text and then the screen
		// are returned.
		return Play.Type(tiles.Select((t, i) => (i == 0 ? "down " : "move ") + At(t)).Append("up").ToArray());
	}

	static int[] PathShown() {
		return GameObject.FindGameObjectsWithTag("Player").Select(p => p.GetComponent<PlayerTileInformation>().tileIndex).ToArray();
	}

	static SaveLevelInformation Saver {
		// Looked up again on each use, so it always reads the object of the current scene.
		get { return Play.Get<SaveLevelInformation>("LevelStateSaver"); }
	}

	[Fact]
	public void TheBoardHasTheLevelsTilesWithSpinningBlocksAndThePlayerOnTheStart() {
		OpenLevel(4);
		Assert.Equal(11, GameObject.FindGameObjectsWithTag("Tile").Length);
		Assert.Equal(new[] { 5 }, GameObject.FindGameObjectsWithTag("BlockedTile").Select(t => t.GetComponent<TileInfo>().index));
		Assert.Equal("Blocked", Tile(5).GetComponent<SpriteRenderer>().sprite.name);
		// Level 4 has four columns, so tile 5 sits at row 1, column 1 (5 = 1 × 4 + 1), and the
		// matrix marks it -1.
		Assert.Equal(-1, Play.Get<BrainOfGame>("Board").tileMatrix[1, 1]);
		Assert.Equal(new[] { 1 }, PathShown());
		// Half a second later the blocked tile's z angle must have moved off zero, which shows it
		// spins.
		Play.Type("wait 0.5");
		Assert.NotEqual(0f, Tile(5).transform.eulerAngles.z);
	}

	[Fact]
	public void DraggingAddsOnlyNeighbouringOpenTilesAndATouchOnAnEarlierTileCutsBack() {
		OpenLevel(3);
		Drag(0, 1, 4, 8, 2, 5);
		Play.Type("tap 20 20");
		Assert.Equal(new[] { 0, 1, 2, 5 }, PathShown());
		// The second step, on tile 1, is joined to tile 0 before it, and only its left connector
		// is expected to show.
		GameObject second = GameObject.FindGameObjectsWithTag("Player")[1];
		Assert.True(second.transform.Find("LeftConnector").gameObject.activeSelf);
		Assert.False(second.transform.Find("RightConnector").gameObject.activeSelf);
		PlayerTouchEffect effect = second.transform.Find("Anim").GetComponent<PlayerTouchEffect>();
		Play.Type("wait 1");
		effect.StartAnim();
		Play.Type("wait 0.02");
		Assert.True(effect.canAnim);
		// Touching tile 1, an earlier step, cuts the path back to end there, so the level is not
		// won.
		Play.Type("tap " + At(1), "wait 0.1");
		Assert.Equal(new[] { 0, 1 }, PathShown());
		Assert.False(Play.Get<BrainOfGame>("Board").playerWonGame);
	}

	[Fact]
	public void AWinStoresProgressAndStarsShowsTheScoreboardAndTheAdAndOpensTheNextLevel() {
		OpenLevel(1);
		// Level 1 is a 2×2 board, and 0, 1, 3, 2 visits each of its four tiles once, which wins.
		string shown = Drag(0, 1, 3, 2) + Play.Type("wait 1");
		Assert.True(Play.Get<BrainOfGame>("Board").playerWonGame);
		Assert.Equal(0, Saver.maxLevelCompleted[0]);
		Assert.Equal(0, PlayerPrefs.GetInt("World1LevelCompleted"));
		// Star counts are kept under the world digit followed by the zero-based level index, so
		// "10" is world 1, level 1.
		Assert.Equal(3, PlayerPrefs.GetInt("10"));
		Assert.Contains("Interstitial show", shown);
		Assert.Contains("WonStar3 [Untagged] 320,640 StarWorld1", shown);
		Assert.Contains("ScoreboardText [Untagged] 240,592 \"Three stars\"", shown);
		Assert.Contains("Gold [Untagged] 120,544 \"00:45\"", shown);
		Assert.Contains("NextLevel(Clone) [NextLevel]", shown);
		// A press at 64 56 hides the after-win holder until the release brings it back.
		Play.Type("down 64 56");
		Assert.Null(GameObject.FindGameObjectWithTag("AfterWinHolder"));
		Play.Type("up");
		Assert.NotNull(GameObject.FindGameObjectWithTag("AfterWinHolder"));
		Play.Tap("Restart(Clone)");
		// The 20 second wait before the replay makes it earn two stars. The stored 3 is kept, so
		// the pref holds the best result.
		Play.Type("wait 20");
		Drag(0, 1, 3, 2);
		Assert.Equal(2, Saver.GetNumOfStarsWon());
		Assert.Equal(3, PlayerPrefs.GetInt("10"));
		// Escape leads back to the main menu, and the world screen then shows level 2 unlocked.
		Play.Type("key Escape", "wait 2.5", "tap 136 444", "wait 1");
		Assert.Equal("World", Application.loadedLevelName);
		Assert.False(GameObject.FindGameObjectsWithTag("Level")[1].transform.Find("Block").gameObject.activeSelf);
	}

	[Fact]
	public void AHintIsEarnedOnTheFifthNewLevelAndNotOnAReplay() {
		// The later pair sets World1LevelCompleted to 1, so level 1 counts as already won and this
		// win is a replay.
		OpenLevel(1, "CounterSolver", 4, "World1LevelCompleted", 1);
		Drag(0, 1, 3, 2);
		Assert.Equal(4, PlayerPrefs.GetInt("CounterSolver"));
		// The default 15 lets this pass whether the key is unset or still holds 15, the starting
		// number of hints.
		Assert.Equal(15, PlayerPrefs.GetInt("NumOfSolver", 15));
		// Level 2 is new here, so the counter goes 4 + 1 = 5, resets to 0, and the hints rise from
		// 15 to 16.
		OpenLevel(2, "CounterSolver", 4);
		Drag(0, 1, 2, 5, 4, 3, 6, 7, 8);
		Assert.Equal(0, PlayerPrefs.GetInt("CounterSolver"));
		Assert.Equal(16, PlayerPrefs.GetInt("NumOfSolver"));
	}

	[Fact]
	public void TheTimerCountsDownDropsABarPieceEachTenthAndStopsAtAWin() {
		OpenLevel(1);
		// After 6.5 seconds the clock shows 00:53, and the bar piece named 10 is gone while 9
		// remains.
		Assert.Contains("Timer [Timer] 240,744 \"00:53\"", Play.Type("wait 6.5"));
		Assert.Null(GameObject.Find("10"));
		Assert.NotNull(GameObject.Find("9"));
		Drag(0, 1, 3, 2);
		string text = Play.Get<TextMesh>("Timer").text;
		// After the win, seven more seconds change neither the clock text nor the bar.
		Play.Type("wait 7");
		Assert.Equal(text, Play.Get<TextMesh>("Timer").text);
		Assert.NotNull(GameObject.Find("9"));
	}

	[Fact]
	public void SolveSpendsAHintAndLaysThePathToAWin() {
		OpenLevel(4);
		// A partial path is drawn first, so Solve has to replace it.
		Drag(1, 2, 3);
		Assert.Contains("Text [Untagged] 416,712 \"14\"", Play.Tap("Solve"));
		Assert.Equal(14, PlayerPrefs.GetInt("NumOfSolver"));
		Play.Type("wait 2");
		// The laid path starts on tile 1, the start tile, and covers all 11 open tiles while
		// avoiding blocked tile 5.
		Assert.Equal(new[] { 1, 0, 4, 8, 9, 10, 6, 2, 3, 7, 11 }, PathShown());
		Assert.True(Play.Get<BrainOfGame>("Board").playerWonGame);
	}

	[Fact]
	public void WithNoHintSolveOpensTheProPopupThatBuyNoThanksAndEscapeClose() {
		// No hints left, so Solve opens the pro popup instead of solving.
		OpenLevel(1, "NumOfSolver", 0);
		Play.Tap("Solve");
		Play.Type("wait 0.5");
		Assert.Contains("OpenURL: market://", Play.Tap("Buy(Clone)"));
		Play.Type("wait 0.1");
		Assert.Null(GameObject.FindGameObjectWithTag("ProFeatures"));
		Play.Tap("Solve");
		Play.Type("wait 0.5");
		Play.Tap("NoThanks(Clone)");
		Play.Type("wait 0.1");
		Assert.Null(GameObject.FindGameObjectWithTag("ProFeatures"));
		Play.Tap("Solve");
		Play.Type("wait 0.5", "key Escape", "wait 0.1");
		Assert.Null(GameObject.FindGameObjectWithTag("ProFeatures"));
		// Escape closed the popup without also opening the pause menu, and the path is still just
		// the start tile.
		Assert.Null(GameObject.FindGameObjectWithTag("PauseHolder"));
		Assert.Equal(new[] { 0 }, PathShown());
	}

	[Fact]
	public void NextLevelOpensTheFollowingLevel() {
		OpenLevel(1);
		Drag(0, 1, 3, 2);
		Play.Type("wait 1");
		Play.Tap("NextLevel(Clone)");
		Assert.Contains("LevelName [Untagged] 240,648 \"Lvl: 2\"", Play.Type("wait 1.5"));
		// levelNum is zero-based, so the second level reads 1.
		Assert.Equal(1, Saver.levelNum);
		Assert.Equal(9, GameObject.FindGameObjectsWithTag("Tile").Length);
	}

	[Fact]
	public void PauseOpensClosesMutesHidesRestartsAndExits() {
		OpenLevel(1);
		Drag(0, 1);
		Play.Tap("PauseMenu");
		Play.Type("wait 0.5");
		Play.Tap("UnPause(Clone)");
		Play.Type("wait 0.1");
		Assert.Null(GameObject.FindGameObjectWithTag("PauseHolder"));
		Play.Type("key Escape", "wait 0.5");
		Assert.NotNull(GameObject.FindGameObjectWithTag("PauseHolder"));
		Play.Type("key Escape", "wait 0.1");
		Assert.Null(GameObject.FindGameObjectWithTag("PauseHolder"));
		Play.Tap("PauseMenu");
		Play.Type("wait 0.5");
		Play.Tap("Volume(Clone)");
		Assert.Equal("VolumeOff", Play.Get<SpriteRenderer>("Volume(Clone)").sprite.name);
		// Muting sets the music, board and input sound sources to zero, and unmuting brings them
		// back to 1.
		Assert.Equal(0f, Play.Get<AudioSource>("MusicPlayer").volume);
		Assert.Equal(0f, Play.Get<AudioSource>("Board").volume);
		Play.Tap("Volume(Clone)");
		Assert.Equal("VolumeOn", Play.Get<SpriteRenderer>("Volume(Clone)").sprite.name);
		Assert.Equal(1f, Play.Get<AudioSource>("InputManager").volume);
		// As after a win, holding a press at 64 56 hides the pause holder until release.
		Play.Type("down 64 56");
		Assert.Null(GameObject.FindGameObjectWithTag("PauseHolder"));
		Play.Type("up");
		Assert.NotNull(GameObject.FindGameObjectWithTag("PauseHolder"));
		Play.Tap("Restart(Clone)");
		Play.Type("wait 1");
		Assert.Equal(new[] { 0 }, PathShown());
		Assert.Null(GameObject.FindGameObjectWithTag("PauseHolder"));
		Play.Tap("PauseMenu");
		Play.Type("wait 0.5");
		Play.Tap("ExitToMenu(Clone)");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TheFirstPlayAsksAboutTheTutorialOnce() {
		// FirstTimer -1 overrides OpenLevel's 1, which makes the level ask about the tutorial.
		OpenLevel(1, "FirstTimer", -1);
		Play.Type("wait 0.5");
		Play.Tap("Yes(Clone)");
		Assert.Equal("HowToPlay", Application.loadedLevelName);
		Play.Type("wait 1.5");
		// Leaving the tutorial returns to GamePlay rather than the main menu, and the question is
		// not asked again.
		Play.Tap("ExitToMenu");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Play.Type("wait 1");
		Assert.Null(GameObject.Find("Yes(Clone)"));
		OpenLevel(1, "FirstTimer", -1);
		Play.Type("wait 0.5");
		Play.Tap("Yes(Clone)");
		Play.Type("key Escape");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		OpenLevel(1, "FirstTimer", -1);
		Play.Type("wait 0.5");
		Play.Tap("No(Clone)");
		Play.Type("wait 1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Yes(Clone)"));
		Assert.Equal(new[] { 0 }, PathShown());
	}

	[Fact]
	public void TheDebuggerWritesThePathAndTheTileMatrix() {
		OpenLevel(1);
		Drag(0, 1);
		string shown = Play.Tap("Debugger");
		// The path is written most recent tile first, then each matrix cell with its i, j and
		// value.
		Assert.Contains("1\n0\ni: 0 j: 0 TileMatrix[i,j]: 0\ni: 0 j: 1 TileMatrix[i,j]: 0\ni: 1 j: 0 TileMatrix[i,j]: 2", shown);
	}
}
