/*
 * Checks that a fresh run opens on Splash and three seconds later reaches the main menu with its
 * title, credits, World1 progress and playing music.
 */
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void SplashLeadsToTheMainMenuWithItsItemsAndMusic() {
		Play.Start();
		Assert.Equal("Splash", Application.loadedLevelName);
		string screen = Play.Type("wait 3");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("Title(Clone) [Untagged] 240,680 \"Find the Path\"", screen);
		Assert.Contains("Credits(Clone) [Credits]", screen);
		Assert.Contains("World1 [World] 136,444 \"0/160\"", screen);
		Assert.True(Play.Get<AudioSource>("MusicPlayer").isPlaying);
	}
}
