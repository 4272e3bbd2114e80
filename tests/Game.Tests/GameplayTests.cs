/*
 * Exercises GameController in the Gameplay scene: level start, pause and resume, focus loss,
 * restart, return to the menu, next level, the sound button and the store links. Most tests enter
 * through Play.Level, which passes through the menu's loading screen. They check timeScale,
 * AudioListener.volume, the camera's far clip, panel visibility, PlayerPrefs and the log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayTests
{
	[Fact]
	public void LevelStartCountsTheTryAndShowsTheStageOfTheLevel()
	{
		foreach ((int level, int sound, string env, string stage) in new[] { (1, 1, "env1", "levels1[0]"), (16, 1, "env1", "levels1[3]"), (50, 0, "env5", "levels5[9]") })
		{
			// As a paused scene and the menu's loading screen leave them.
			Play.Launch(2);
			PlayerPrefs.SetInt("LevelCount", level);
			PlayerPrefs.SetInt("Sound", sound);
			Time.timeScale = 0f;
			PrileVelAds.Instance.ShowLargeBanner();
			// Launch(2) leaves the scene's scripts to start on this frame. Level start runs here
			// and must undo the zero timeScale and the large banner.
			Play.Frames(1);
			// The try on this level is counted, so death starts at 1.
			Assert.Equal(1, PlayerPrefs.GetInt("death"));
			Assert.Equal(1f, Time.timeScale);
			Assert.True(Play.Logged("Analytics gameStart_v2.0 level=" + level));
			Assert.True(Play.Shown(env));
			Assert.True(Play.Shown(stage));
			Assert.True(Play.Logged("AdView large-banner Dispose"));
			Assert.True(Play.Logged("AdView small-banner Show at 480,0 size 320x50"));
			Assert.Equal(sound == 0, Play.Shown("soundOffImage"));
			Assert.Equal(sound == 1, Play.Shown("soundOnImage"));
		}
	}

	[Fact]
	public void PauseStopsTimeMutesAndSwapsBannersAndResumeUndoesIt()
	{
		GameController game = Play.Level(3);
		Camera camera = Play.Get<Camera>("MainCamera");
		Play.Frames(50);
		game.OnPause();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		// Pausing at level 3 sets the far clip to 10 (it is 1000 after resume), swaps the small
		// banner for the large one and shows an interstitial.
		Assert.Equal(10f, camera.farClipPlane);
		Assert.True(Play.Shown("pausePanel"));
		Assert.True(Play.Logged("AdView small-banner Dispose"));
		Assert.True(Play.Logged("InterstitialAd interstitial Show"));

		game.OnResume();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1000f, camera.farClipPlane);
		Assert.False(Play.Shown("pausePanel"));
		// Each banner's second Show comes from this pause and resume pair. The first ones come
		// from the loading screen and the level start.
		Assert.Equal(2, Play.Count("AdView large-banner Show at 0,470 size 300x250"));
		Assert.Equal(2, Play.Count("AdView small-banner Show at 480,0 size 320x50"));
	}

	[Fact]
	public void OnLevelOneWithSoundOffTheLevelStartsMutedPauseShowsNoInterstitialAndResumeStaysMuted()
	{
		GameController game = Play.Level(1, 0);
		Assert.Equal(0f, AudioListener.volume);
		Camera camera = Play.Get<Camera>("MainCamera");
		game.OnPause();
		// On level 1 the pause leaves the far clip at 1000 and shows no interstitial. Resume then
		// keeps the volume muted, as the Sound setting asks.
		Assert.Equal(1000f, camera.farClipPlane);
		Assert.False(Play.Logged("InterstitialAd interstitial Show"));
		game.OnResume();
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void LosingFocusPausesOnlyWhenNoOtherPanelShows()
	{
		Play.Level(3);
		foreach (string panel in new[] { "gameOver", "loadingPanel", "pausePanel" })
		{
			Play.Find(panel).SetActive(true);
			// Focus loss is ignored while any of the three panels shows.
			Engine.Focus(false);
			Assert.Equal(1f, Time.timeScale);
			Play.Find(panel).SetActive(false);
		}
		// With none of the panels showing, focus loss pauses like OnPause, but without an
		// interstitial.
		Engine.Focus(false);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Play.Shown("pausePanel"));
		Assert.False(Play.Logged("InterstitialAd interstitial Show"));
	}

	[Fact]
	public void RestartReloadsTheLevelAfterAHundredStepsAndClearsTheFlag()
	{
		GameController game = Play.Level(3);
		game.OnPause();
		game.OnRestart();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Shown("pausePanel"));
		Assert.True(Play.Shown("loadingPanel"));
		Play.Frames(99);
		// The reload comes after 100 frames, which is 2 s. The earlier count is the level's own
		// load.
		Assert.Equal(1, Play.Count("LoadScene 2 Gameplay"));
		Play.Frames(1);
		Assert.Equal(2, Play.Count("LoadScene 2 Gameplay"));
		Assert.False(GameController.restart);
	}

	[Fact]
	public void MainMenuLoadsTheMenuAfterAHundredAndFiftySteps()
	{
		Play.Level(3).OnMainMenu();
		Assert.True(Play.Shown("loadingPanel"));
		Play.Frames(149);
		// The menu loads after 150 frames, which is 3 s. The earlier count comes from Play.Launch.
		Assert.Equal(1, Play.Count("LoadScene 1 Menu"));
		Play.Frames(1);
		Assert.Equal(2, Play.Count("LoadScene 1 Menu"));
	}

	[Fact]
	public void NextStoresTheChapterOfTheNextLevelAndGoesToTheMenuEvenAfterARestart()
	{
		// The pairs fit the chapter of the next level at ten levels per chapter, capped at 5: 9 →
		// 10 → 1, 10 → 11 → 2, 40 → 41 → 5.
		foreach ((int level, int chapter) in new[] { (9, 1), (10, 2), (40, 5), (50, 5) })
		{
			GameController game = Play.Level(level);
			game.OnRestart();
			game.OnNext();
			Assert.Equal(chapter, PlayerPrefs.GetInt("Level"));
		}
		Play.Frames(150);
		// The menu loads twice (once from Play.Level and once from OnNext) and Gameplay loads
		// once, so the restart asked for before OnNext never reloads the level.
		Assert.Equal(2, Play.Count("LoadScene 1 Menu"));
		Assert.Equal(1, Play.Count("LoadScene 2 Gameplay"));
	}

	[Fact]
	public void SoundButtonFlipsTheImagesTheSettingAndTheVolume()
	{
		GameController game = Play.Level(3);
		game.OnSound();
		Assert.True(Play.Shown("soundOffImage"));
		Assert.False(Play.Shown("soundOnImage"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0f, AudioListener.volume);
		game.OnSound();
		Assert.False(Play.Shown("soundOffImage"));
		Assert.True(Play.Shown("soundOnImage"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void EachStoreLinkOpensItsOwnAddress()
	{
		Play.Launch(2);
		GameController game = Play.Get<GameController>("GameController");
		game.OnPradoCross();
		game.OnCrossPromo1();
		game.OnCrossPromo2();
		game.OnCrossPromo3();
		game.OnRateUs();
		// The five calls must open five different https addresses.
		Assert.Equal(5, Debug.lines.Where(l => l.StartsWith("OpenURL https://")).Distinct().Count());
	}
}
