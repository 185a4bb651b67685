/*
 * Drives the main menu with taps and Escape presses on the test engine, and checks the stored
 * settings, the settings, level and quit screens, and the store link. Host.Menu builds the menu in
 * the constructor, and the first Host.Run frame applies PlayerPrefs, so each test sets its prefs
 * before that frame and taps only after it. Scene's Tap and Escape each add one frame so the press
 * is handled before the next assertion.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene {

	readonly MenuManager menu;

	public MenuTests () {
		menu = Host.Menu();
	}

	[Fact]
	public void StartUpAppliesTheStoredSettingsAndClampsTheCounts () {
		// Music stays off as stored, and an unset SoundOn becomes "True" at full volume. Counts of
		// 150 and 120 are both clamped to 99.
		PlayerPrefs.SetString("MusicOn", "False");
		PlayerPrefs.SetInt("RocketAmount", 150);
		PlayerPrefs.SetInt("HealthPacks", 120);
		Host.Run(Host.FrameTime);
		Assert.False(menu.music.enabled);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(99, PlayerPrefs.GetInt("RocketAmount"));
		Assert.Equal(99, PlayerPrefs.GetInt("HealthPacks"));
		// The log must hold exactly these two entries, so start-up logs nothing else.
		Assert.Equal(new[] { "analytics session start", "analytics screen Main Menu" }, Engine.Log);
	}

	[Fact]
	public void SettingsFlipMusicAndSoundAndBackClosesThem () {
		Host.Run(Host.FrameTime);
		// Tapping (390, 427) opens settings; (580, 200) flips music, (580, 250) flips sound, and a
		// second tap restores it; (390, 430) is back.
		Tap(390, 427);
		Assert.True(menu.issetting);
		Tap(580, 200);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.False(menu.music.enabled);
		Tap(580, 250);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0f, AudioListener.volume);
		Tap(580, 250);
		Assert.Equal(1f, AudioListener.volume);
		Tap(390, 430);
		Assert.False(menu.issetting);
	}

	[Fact]
	public void PlayOnAnUnlockedLevelLoadsItsScene () {
		PlayerPrefs.SetInt("LevelStatus", 1);
		Host.Run(Host.FrameTime);
		// The range from index 2 skips the two analytics entries logged at start-up, and the play
		// tap at (670, 420) must load scene 3.
		Tap(120, 427);
		Assert.True(MenuManager.levelScreen);
		Tap(150, 180);
		Tap(670, 420);
		Assert.Equal(new[] { "activity indicator InversedSmall", "load level 3" }, Engine.Log.GetRange(2, 2));
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(GameObject.Find("Player"));
	}

	[Fact]
	public void ALockedLevelShowsNoPlayButBlinksTheLockAndBackCloses () {
		PlayerPrefs.SetInt("LevelStatus", 2);
		Host.Run(Host.FrameTime);
		Tap(120, 427);
		// With LevelStatus 2, the level at (150, 240) offers play while the one at (150, 300) is
		// locked.
		Tap(150, 240);
		Assert.Contains(Engine.Drawn, d => d.StartsWith("button play"));
		Tap(150, 300);
		Assert.DoesNotContain(Engine.Drawn, d => d.StartsWith("button play"));
		Assert.Contains(Engine.Drawn, d => d.StartsWith("texture lock"));
		// The lock blinks: it is hidden 0.75 seconds later and shown again after 0.35 more.
		Host.Run(0.75f);
		Assert.DoesNotContain(Engine.Drawn, d => d.StartsWith("texture lock"));
		Host.Run(0.35f);
		Assert.Contains(Engine.Drawn, d => d.StartsWith("texture lock"));
		Tap(560, 420);
		Assert.False(MenuManager.levelScreen);
	}

	[Fact]
	public void QuitDialogNoClosesItAndYesQuits () {
		Host.Run(Host.FrameTime);
		// Escape opens the quit dialog; (600, 228) is No and (200, 228) is Yes, which logs quit.
		Escape();
		Assert.True(MenuManager.isQuit);
		Tap(600, 228);
		Assert.False(MenuManager.isQuit);
		Escape();
		Tap(200, 228);
		Assert.Equal("quit", Engine.Log[^1]);
	}

	[Fact]
	public void EscapeClosesSettingsBeforeItOpensTheQuitDialog () {
		Host.Run(Host.FrameTime);
		Tap(390, 427);
		// With settings open, the first Escape only closes them, and the second opens the quit
		// dialog.
		Escape();
		Assert.False(menu.issetting);
		Assert.False(MenuManager.isQuit);
		Escape();
		Assert.True(MenuManager.isQuit);
	}

	[Fact]
	public void MoreGamesOpensTheStore () {
		Host.Run(Host.FrameTime);
		// (660, 427) must open an https link.
		Tap(660, 427);
		Assert.StartsWith("open https://", Engine.Log[^1]);
	}
}
