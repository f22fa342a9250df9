/*
 * Checks the world list on the main menu and the World scene: progress counts, locked and pulsing
 * levels, stars, paging by swipe, opening a level, and returning to the menu. OpenWorld starts a
 * run with the given prefs, waits 2.5 seconds for the menu and taps the named world. Level finds a
 * level button by its one-based number, since levelNum is zero-based.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests {
	// The main menu, then a tap on a world of its list.
	static string OpenWorld(string world, params object[] prefs) {
		Play.Start(prefs);
		Play.Type("wait 2.5");
		Play.Tap(world);
		return Play.Type("wait 1");
	}

	static GameObject Level(int number) {
		return GameObject.FindGameObjectsWithTag("Level").Single(l => l.GetComponent<LevelInformation>().levelNum == number - 1);
	}

	[Fact]
	public void AWorldOfTheListShowsItsProgressAndOpensTheWorldScreen() {
		// A stored index of 4 means five levels done, so World2 shows 4 + 1 = 5 of 160.
		Play.Start("World1Leve2Completed", 4);
		Assert.Contains("World2 [World] 344,444 \"5/160\"", Play.Type("wait 2.5"));
		Play.Tap("World2");
		string screen = Play.Type("wait 1");
		Assert.Equal("World", Application.loadedLevelName);
		Assert.Equal(2, Play.Get<SaveLevelInformation>("LevelStateSaver").worldNum);
		Assert.Contains("WorldName [Untagged] 240,720 \"Desert\"", screen);
		Assert.Contains("Background2", screen);
		Assert.DoesNotContain("Background1", screen);
	}

	[Fact]
	public void TheWorldScreenLocksLaterLevelsPulsesTheNextAndDrawsStars() {
		// Levels 1 and 2 are won, so level 3 is playable and level 4 locked. Stars come from keys
		// "10" = 3 and "11" = 1.
		string screen = OpenWorld("World1", "World1LevelCompleted", 1, "10", 3, "11", 1);
		Assert.Contains("LevelNumber [Untagged] 160,504 \"1\"", screen);
		Assert.False(Level(3).transform.Find("Block").gameObject.activeSelf);
		Assert.True(Level(4).transform.Find("Block").gameObject.activeSelf);
		Assert.True(Level(3).GetComponent<ZoomInOut>().loop);
		Assert.False(Level(2).GetComponent<ZoomInOut>().loop);
		Assert.NotEqual(1f, Level(3).transform.localScale.x);
		// Level 1 shows three filled stars. Level 2 shows one filled star and two empty ones.
		Assert.Contains("Star(Clone) [Untagged] 120,448 StarWorld1\nStar(Clone) [Untagged] 160,448 StarWorld1\nStar(Clone) [Untagged] 200,448 StarWorld1\n"
			+ "Star(Clone) [Untagged] 280,448 StarWorld1\nStar(Clone) [Untagged] 320,448 StarEmpty\nStar(Clone) [Untagged] 360,448 StarEmpty\n", screen);
		// Exactly six stars, so level 3, with no star key, draws none.
		Assert.Equal(6, screen.Split("Star(Clone)").Length - 1);
	}

	[Fact]
	public void ASwipePagesThroughAndStopsAtTheFirstAndLastPage() {
		OpenWorld("World1");
		Transform cam = Camera.main.transform;
		// A leftward swipe moves the camera to the second page at x 6, whose first button is level
		// 5. A second swipe stays there, as it is the last page.
		Play.Type("down 400 400", "move 100 400", "up", "wait 1");
		Assert.Equal(6f, cam.position.x, 3);
		Assert.Equal("PageOff", Play.Get<SpriteRenderer>("1").sprite.name);
		Assert.Equal("PageWorld1", Play.Get<SpriteRenderer>("2").sprite.name);
		Assert.Contains("LevelNumber [Untagged] 160,504 \"5\"", Play.Type("down 400 400", "move 100 400", "up", "wait 1"));
		Assert.Equal(6f, cam.position.x, 3);
		// Two rightward swipes bring the camera back to x 0 and stop at the first page.
		Play.Type("down 100 400", "move 400 400", "up", "wait 1", "down 100 400", "move 400 400", "up", "wait 1");
		Assert.Equal(0f, cam.position.x, 3);
		Assert.Equal("PageWorld1", Play.Get<SpriteRenderer>("1").sprite.name);
	}

	[Fact]
	public void ATapOpensAPlayableLevelAndNotALockedOne() {
		OpenWorld("World1");
		// With no prefs only level 1 is open, so a tap on level 2 at 320 480 stays on the World
		// screen.
		Play.Type("tap 320 480", "wait 0.5");
		Assert.Equal("World", Application.loadedLevelName);
		Play.Type("tap 160 480");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(0, Play.Get<SaveLevelInformation>("LevelStateSaver").GetLevelNum());
		// Level 1 opens with zero-based index 0 and a board of two rows.
		Assert.Equal(2, Play.Get<SaveLevelInformation>("LevelStateSaver").numOfRows);
	}

	[Fact]
	public void EscapeAndExitToMenuLeadBackToAMenuThatTakesTaps() {
		OpenWorld("World1");
		Play.Type("key Escape", "wait 2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Taps on the menu after coming back show it takes input again.
		Assert.Contains("OpenURL", Play.Tap("Credits(Clone)"));
		Play.Tap("World1");
		Play.Type("wait 1");
		Play.Tap("ExitToMenu");
		Play.Type("wait 2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("OpenURL", Play.Tap("Updates(Clone)"));
	}
}
