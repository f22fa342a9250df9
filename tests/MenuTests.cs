/*
 * Checks the main menu through Play: its entrance and music, the rate prompt, the pro popup, the
 * outside links, screenshots, sharing, Escape handling and the tutorial. Menu starts a run with
 * the given prefs and waits three seconds, enough to pass the splash. Shown tells whether any
 * object with the tag is present.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {
	static string Menu(params object[] prefs) {
		Play.Start(prefs);
		return Play.Type("wait 3");
	}

	static bool Shown(string tag) {
		return GameObject.FindGameObjectWithTag(tag) != null;
	}

	[Fact]
	public void TheMenuSlidesInThenShowsItsUnderlinesWithMusicAndABanner() {
		// Play.Start returns the console output from the start itself, where the banner load is
		// written.
		Assert.Contains("Banner load", Play.Start());
		string shown = Play.Type("wait 1.5");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// At 1.5 seconds the menu is still sliding in, so no underline is drawn yet.
		Assert.DoesNotContain("UnderLine", shown);
		shown = Play.Type("wait 1.5");
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Underline").Count(u => u.GetComponent<SpriteRenderer>().enabled));
		Assert.Contains("UnderLine [Underline] 240,652 UnderLine", shown);
		Assert.True(Play.Get<AudioSource>("MusicPlayer").isPlaying);
	}

	[Fact]
	public void TheRatePromptComesAfterTenWinsAndSureOrNotSureCloseIt() {
		// A Counter of 10 gives no prompt and 11 does, so it needs more than ten. Menu's output is
		// the failure message.
		Assert.False(Shown("RateUs"), Menu("Counter", 10));
		Menu("Counter", 11);
		Assert.True(Shown("RateUs"));
		Assert.Contains("OpenURL", Play.Tap("Sure(Clone)"));
		Play.Type("wait 0.1");
		Assert.False(Shown("RateUs"));
		Assert.Equal(1, PlayerPrefs.GetInt("RateStatus"));
		Menu("Counter", 11);
		Assert.DoesNotContain("OpenURL", Play.Tap("NotSure(Clone)"));
		Play.Type("wait 0.1");
		Assert.False(Shown("RateUs"));
		Assert.Equal(0, PlayerPrefs.GetInt("RateStatus"));
	}

	[Fact]
	public void ProOpensTheRemoveAdsPopupThatBuyAndNoThanksClose() {
		Menu();
		Play.Tap("Pro");
		Play.Type("wait 0.5");
		Assert.Contains("OpenURL: market://", Play.Tap("Buy(Clone)"));
		Play.Type("wait 0.1");
		Assert.False(Shown("ProFeatures"));
		Play.Tap("Pro");
		Play.Type("wait 0.5");
		Play.Tap("NoThanks(Clone)");
		Play.Type("wait 0.1");
		Assert.False(Shown("ProFeatures"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void UpdatesCreditsAndFaceBookOpenTheirAddresses() {
		Menu();
		Assert.Contains("OpenURL: https://play.google.com/store/apps/developer", Play.Tap("Updates(Clone)"));
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details", Play.Tap("Credits(Clone)"));
		Assert.Contains("OpenURL: \n", Play.Tap("FaceBook"));
	}

	[Fact]
	public void CameraWritesTheNextNumberedScreenshot() {
		// With the counter at 3, two shots write files 3 and 4 and leave the counter at 5.
		Menu("ScreenShotCounter", 3);
		Play.Tap("Camera");
		Play.Tap("Camera");
		Assert.Equal(5, PlayerPrefs.GetInt("ScreenShotCounter"));
		// The screenshot file holds the screen as text, so the tapped camera's line can be read
		// back from it.
		Assert.Contains("Camera [Camera] 180,608 \"Screenshot\"", File.ReadAllText("Connect_the_Dots_4.png"));
		Assert.True(File.Exists("Connect_the_Dots_3.png"));
		// Removing both files keeps them from piling up in the working folder across runs.
		File.Delete("Connect_the_Dots_3.png");
		File.Delete("Connect_the_Dots_4.png");
	}

	[Fact]
	public void VersionSharesAScreenshot() {
		Menu();
		Assert.Contains("Share: Share_Screenshot.png", Play.Tap("Version"));
		Assert.Contains("== MainMenu ==", File.ReadAllText("Share_Screenshot.png"));
	}

	[Fact]
	public void EscapeClosesAnOpenPopupFirstThenQuits() {
		// Counter 11 opens the rate prompt, so Escape faces two stacked popups.
		Menu("Counter", 11);
		Play.Tap("Pro");
		Play.Type("wait 0.5", "key Escape", "wait 0.1");
		Assert.False(Shown("ProFeatures"));
		Assert.True(Shown("RateUs"));
		Play.Type("key Escape", "wait 0.1");
		Assert.False(Shown("RateUs"));
		Assert.False(Engine.quitRequested);
		Play.Type("key Escape");
		// A third Escape, with no popup left open, asks the application to quit.
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void HowToPlayOpensFromTheMenuAndReturnsByExitOrEscape() {
		Menu();
		Play.Tap("Tutorial(Clone)");
		// Tutorial opens HowToPlay, whose text starts with the drawing rule.
		Assert.Contains("HowTo [Untagged] 240,480 \"Draw one path", Play.Type("wait 1"));
		Play.Tap("ExitToMenu");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Play.Type("wait 2");
		Play.Tap("Tutorial(Clone)");
		Play.Type("key Escape");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
