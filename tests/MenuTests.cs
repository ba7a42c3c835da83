/*
 * Drives the menu scenes (main menu, level selection, mode and car selection) through taps and
 * keys and checks the preferences, visible objects, music and loaded scene that result. Each test
 * starts from the cleared preferences that Play sets up, so the first Open in a test sees a first
 * launch. Car ownership uses "carN" preferences and cash "totalcash"; buying, selecting and the
 * store purchase listener read and write these.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstLaunchWritesTheMissingPreferencesAndMirrorsThem()
	{
		// The first open writes every missing preference with its default.
		Open("MainMenuScene");
		Assert.Equal(1, PlayerPrefs.GetInt("levels_unlocked"));
		// Reading with -1 as the fallback tells a written 0 apart from a missing key.
		Assert.Equal(0, PlayerPrefs.GetInt("start_position", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("start_position1", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("game_music"));
		Assert.Equal(1, PlayerPrefs.GetInt("game_sound"));
		Assert.True(Shown("SoundOn") && Shown("MusicOn"));
		Assert.False(Shown("SoundOff") || Shown("MusicOff"));
		Assert.True(Object("MainMenu").audio.isPlaying);

		// Reopening with music set to 0 shows MusicOff and leaves the menu music stopped.
		PlayerPrefs.SetInt("game_music", 0);
		Open("MainMenuScene");
		Assert.True(Shown("MusicOff"));
		Assert.False(Shown("MusicOn"));
		Assert.False(Object("MainMenu").audio.isPlaying);
	}

	[Fact]
	public void SoundAndMusicTapsFlipTheSettingTheButtonsAndTheMusic()
	{
		Open("MainMenuScene");
		// Each tap flips the saved value and swaps the On and Off buttons; the music taps also
		// stop or start the menu music.
		Run("tap SoundOn");
		Assert.Equal(0, PlayerPrefs.GetInt("game_sound"));
		Assert.True(Shown("SoundOff") && !Shown("SoundOn"));
		Run("tap SoundOff");
		Assert.Equal(1, PlayerPrefs.GetInt("game_sound"));
		Assert.True(Shown("SoundOn") && !Shown("SoundOff"));

		Run("tap MusicOn");
		Assert.Equal(0, PlayerPrefs.GetInt("game_music"));
		Assert.True(Shown("MusicOff") && !Object("MainMenu").audio.isPlaying);
		Run("tap MusicOff");
		Assert.Equal(1, PlayerPrefs.GetInt("game_music"));
		Assert.True(Shown("MusicOn") && Object("MainMenu").audio.isPlaying);
	}

	[Fact]
	public void MenuButtonsNavigateAndEscapeAsksBeforeQuitting()
	{
		Open("MainMenuScene");
		Run("tap PlayButton");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Open("MainMenuScene");
		Run("tap helpss");
		Assert.Equal("Instructions", Application.loadedLevelName);
		Open("MainMenuScene");
		// MoreApps and RateButton open the store through OpenURL, which the engine prints rather
		// than performs.
		Assert.Contains("OpenURL https://play.google.com/store/apps/", Run("tap MoreApps"));
		Assert.Contains("OpenURL market://details?id=" + Constants.GAME_PACKAGE_NAME, Run("tap RateButton"));
		// Escape shows the exit dialog; "no" hides it without quitting and "yes" calls
		// OnApplicationQuit and sets Engine.Quitted.
		Run("key Escape");
		Assert.True(Shown("ExitBackGround"));
		Run("tap no");
		Assert.False(Shown("ExitBackGround") || Engine.Quitted);
		Run("key Escape");
		Assert.Contains("OnApplicationQuit()    called", Run("tap yes"));
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void UnlockedLevelsCanBeTappedAndLockedOnesCannot()
	{
		// With 2 levels unlocked, Lock1 and Lock2 are hidden and Lock3 is shown.
		PlayerPrefs.SetInt("levels_unlocked", 2);
		PlayerPrefs.SetInt("game_music", 1);
		Open("LevelSelection");
		Assert.True(Object("LevelSelection").audio.isPlaying);
		Assert.False(Shown("Lock1") || Shown("Lock2"));
		Assert.True(Shown("Lock3"));
		GameObject loading = Object("LoadingView");
		// Tapping a locked level neither shows the loading view nor changes the scene.
		Run("tap Level3");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.False(loading.activeSelf);
		// An unlocked level shows the loading view, sets the wave time to 50 and loads NC_Level_2.
		Run("tap Level2");
		Assert.True(loading.activeSelf);
		Assert.Equal(50f, Constants.TimeForWave);
		Assert.Equal("NC_Level_2", Application.loadedLevelName);

		Open("LevelSelection");
		Run("tap BackToMainMenu");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Open("LevelSelection");
		// Escape on the level screen goes back to the main menu like the back button.
		Run("key Escape");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void ModeButtonsSetTheModeAndMoveOn()
	{
		Open("ModeSelection");
		// Career mode switches to the car screen inside the same scene; free mode loads Game
		// directly.
		Run("tap CareerModeButton");
		Assert.Equal(GameMode.CareerMode, GameConstants.CurrentGameMode);
		Assert.True(Shown("CarSelection") && !Shown("ModeSelection"));
		Open("ModeSelection");
		Run("tap FreeModeButton");
		Assert.Equal(GameMode.FreeMode, GameConstants.CurrentGameMode);
		Assert.Equal("Game", Application.loadedLevelName);
		Open("ModeSelection");
		Run("tap ModeBackButton");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void NextAndPreviousBrowseTheCarsAndShowingAgainStartsFromTheFirst()
	{
		// With car2 owned, prices read 0, 1500, 0 and only car1 shows the lock and buy button;
		// owned cars show price 0.
		PlayerPrefs.SetInt("car2", 1);
		Open("ModeSelection");
		Run("tap CareerModeButton", "wait 0.02");
		string[] prices = { "0", "1500", "0" };
		for (int i = 0; i < Scenes.CarCount; i++)
		{
			if (i > 0) Run("tap NextButton");
			for (int j = 0; j < Scenes.CarCount; j++)
				Assert.Equal(i == j, Shown("Car" + j) && Shown("CarSpec" + j));
			Assert.Equal(prices[i], Text("text_price"));
			Assert.Equal(i == 1, Shown("LockSprite"));
			Assert.Equal(i == 1, Shown("CarBuyButton"));
			// Next is hidden on the last car and Previous on the first.
			Assert.Equal(i < Scenes.CarCount - 1, Shown("NextButton"));
			Assert.Equal(i > 0, Shown("PrevButton"));
		}
		Run("tap PrevButton", "tap PrevButton");
		Assert.True(Shown("Car0") && Shown("CarSpec0") && !Shown("PrevButton"));
		Assert.Equal("0", Text("text_price"));

		Run("tap NextButton");
		GameObject screen = Object("CarSelection");
		// Re-enabling the car screen starts again from the first car, whatever car was showing
		// before.
		screen.SetActive(false);
		screen.SetActive(true);
		Assert.True(Shown("Car0") && !Shown("Car1") && Shown("NextButton") && !Shown("PrevButton"));
	}

	[Fact]
	public void BuyingTakesTheCashOrOpensTheLockedDialog()
	{
		// With 2000 cash, buying car1 at 1500 saves it as owned and leaves 500, shown in
		// text_totalcash.
		PlayerPrefs.SetInt("totalcash", 2000);
		Open("ModeSelection");
		Run("tap CareerModeButton", "tap NextButton", "tap CarBuyButton");
		Assert.Equal(1, PlayerPrefs.GetInt("car1"));
		Assert.Equal(500, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal("500", Text("text_totalcash"));
		Assert.Equal("0", Text("text_price"));
		Assert.False(Shown("LockSprite") || Shown("CarBuyButton"));

		// Buying car2 with 500 left changes nothing saved and opens LockedDialog, which hides
		// Select and Back until OK is tapped.
		Run("tap NextButton", "tap CarBuyButton");
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));
		Assert.Equal(500, PlayerPrefs.GetInt("totalcash"));
		Assert.True(Shown("LockedDialog"));
		Assert.False(Shown("SelectButton") || Shown("BackButton"));
		Run("tap LockedDialogOkButton");
		Assert.False(Shown("LockedDialog"));
		Assert.True(Shown("SelectButton") && Shown("BackButton"));
	}

	[Fact]
	public void SelectGoesOnOnlyWithAnOwnedCarAndBackLeaves()
	{
		// With only car1 owned, Select on car2 opens the locked dialog and stays; on car1 it
		// stores index 1 and loads LevelSelection.
		PlayerPrefs.SetInt("car1", 1);
		Open("ModeSelection");
		Run("tap CareerModeButton", "tap NextButton", "tap NextButton", "tap SelectButton");
		Assert.True(Shown("LockedDialog"));
		Assert.Equal("ModeSelection", Application.loadedLevelName);
		Run("tap LockedDialogOkButton", "tap PrevButton", "tap SelectButton");
		Assert.Equal(1, GameConstants.selectedCarIndex);
		Assert.Equal("LevelSelection", Application.loadedLevelName);

		Open("ModeSelection");
		Run("tap CareerModeButton", "tap BackButton");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void UnlockAllOpensTheStoreAndItsPurchaseUnlocksEveryCar()
	{
		Open("ModeSelection");
		// Unlock All loads the Store scene and records 1 in lastLevelIndex.
		Run("tap CareerModeButton", "tap UnlockAllButton");
		Assert.Equal("Store", Application.loadedLevelName);
		Assert.Equal(1, GameConstants.lastLevelIndex);

		Open("ModeSelection");
		Run("tap CareerModeButton", "wait 0.02");
		CarSelectionScript store = Object("CarSelection").GetComponent<CarSelectionScript>();
		// The purchase listener ignores ".other"; ".unlockcars" owns every car and hides the
		// button, and ".unlockeverything" sets its own preference.
		store.StoreSuccessfullPurchaseEventListener(".other");
		Assert.True(Shown("UnlockAllButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("car1"));
		store.StoreSuccessfullPurchaseEventListener(".unlockcars");
		for (int i = 0; i < Scenes.CarCount; i++)
			Assert.Equal(1, PlayerPrefs.GetInt("car" + i));
		Assert.False(Shown("UnlockAllButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockcars"));
		Assert.False(PlayerPrefs.HasKey("unlockeverything"));
		store.StoreSuccessfullPurchaseEventListener(".unlockeverything");
		Assert.Equal(1, PlayerPrefs.GetInt("unlockeverything"));

		// The saved purchase keeps Unlock All hidden after the scene is reopened.
		Open("ModeSelection");
		Run("tap CareerModeButton", "wait 0.02");
		Assert.False(Shown("UnlockAllButton"));
	}
}
