/*
 * Covers the two scenes before gameplay. In the first, the first launch shows a reward and a
 * loading bar. In the menu, the tests cover level locks, chapter arrows, the character shop and
 * the loading screen that starts a level. Tests switch panels with Play.Find and SetActive as the
 * menu buttons would, call the controllers' handlers directly, and check visibility, PlayerPrefs,
 * texts and the log.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstLaunchHoldsTheBarUntilTheRewardIsClaimedThenLoadsTheMenuOnce()
	{
		Play.Launch();
		Play.Frames(20);
		Assert.True(Play.Shown("rewardPanel"));
		Assert.False(Play.Shown("loadingPanel"));
		// Until the reward is claimed, the bar stays empty and the reward panel shows in place of
		// the loading panel.
		Assert.Equal(0f, Play.Get<Image>("loadingBar").fillAmount);

		Play.Get<FirstTime>("FirstTime").OnClaim();
		Assert.Equal(500, PlayerPrefs.GetInt("gold"));
		Assert.False(Play.Shown("rewardPanel"));
		Play.Frames(50);
		// The bar is half full after 50 frames, so it fills over about 100 frames, or 2 s. The
		// menu loads once the bar is full.
		Assert.InRange(Play.Get<Image>("loadingBar").fillAmount, 0.45f, 0.55f);
		Play.Frames(100);
		Assert.Equal(1, Play.Count("LoadScene 1 Menu"));
		Assert.True(Play.Shown("MainMenu"));
	}

	[Fact]
	public void ALaterLaunchGoesStraightToTheLoadingBar()
	{
		string prefs = Path.GetTempFileName();
		Play.Launch(0, prefs);
		PlayerPrefs.Save();
		// The second launch reads back what Save wrote after the first, so it no longer counts as
		// a first launch.
		Play.Launch(0, prefs);
		File.Delete(prefs);
		Assert.False(Play.Shown("rewardPanel"));
		Assert.True(Play.Shown("loadingPanel"));
		Play.Frames(100);
		Assert.True(Play.Logged("LoadScene 1 Menu"));
	}

	[Fact]
	public void OnlyClearedLevelsOpenAndEachOpensCharacterSelectionWithAClick()
	{
		Play.Launch(1);
		PlayerPrefs.SetInt("level1", 1);
		Play.Find("LevelSelection").SetActive(true);
		Play.Frames(1);
		// With level1 cleared, index 0 opens and index 1 stays locked.
		Assert.False(Play.Shown("locks[0]"));
		Assert.True(Play.Shown("unlock[0]"));
		Assert.True(Play.Shown("locks[1]"));
		// activeSelf reads the object's own flag, so unlock[1] itself is off and not merely hidden
		// by a parent.
		Assert.False(Play.Find("unlock[1]").activeSelf);

		LevelController levels = Play.Get<LevelController>("LevelSelection");
		levels.OnLevel3();
		Assert.False(Play.Logged("PlayerPrefs LevelCount = 3"));
		Assert.True(Play.Shown("LevelSelection"));
		levels.OnLevel2();
		Assert.True(Play.Logged("PlayerPrefs LevelCount = 2"));
		Assert.False(Play.Shown("LevelSelection"));
		Assert.True(Play.Shown("CharacterSelection"));
		// Both clicks play the sound, including the one on locked level 3, which does nothing
		// else.
		Assert.Equal(2, Play.Count("PlayOneShot click at volume 1"));
	}

	[Fact]
	public void ChapterArrowsShowOnlyWhereAnotherChapterLiesAndBackReturnsToTheMainMenu()
	{
		Play.Launch(1);
		// The main menu and background are switched off as the menu's buttons would, so that going
		// back can be seen to restore them.
		Play.Find("MainMenu").SetActive(false);
		Play.Find("MainBg").SetActive(false);
		Play.Find("LevelSelection").SetActive(true);
		LevelController levels = Play.Get<LevelController>("LevelSelection");
		levels.OnRight();
		Assert.True(Play.Shown("chapter2"));
		Assert.True(Play.Shown("leftButton"));
		for (int i = 0; i < 4; i++)
		{
			levels.OnRight();
		}
		// Five presses from chapter 1 end on chapter 5, because the press at the last chapter
		// changes nothing.
		Assert.True(Play.Shown("chapter5"));
		Assert.False(Play.Shown("chapter4"));
		Assert.False(Play.Shown("rightButton"));
		for (int i = 0; i < 4; i++)
		{
			levels.OnLeft();
			Assert.True(Play.Shown("rightButton"));
		}
		Assert.True(Play.Shown("chapter1"));
		Assert.False(Play.Shown("leftButton"));

		levels.OnBackLevel();
		Assert.False(Play.Shown("LevelSelection"));
		Assert.True(Play.Shown("MainMenu"));
		Assert.True(Play.Shown("MainBg"));
	}

	[Fact]
	public void TheShopSellsACharacterForGoldOnlyAfterConfirmation()
	{
		Play.Launch(1);
		PlayerPrefs.SetInt("gold", 400);
		Play.Find("LevelSelection").SetActive(true);
		Play.Get<LevelController>("LevelSelection").OnLevel1();
		Play.Frames(1);
		CharacterSelection shop = Play.Get<CharacterSelection>("CharacterSelection");
		Assert.True(Play.Shown("startLevel"));
		Assert.False(Play.Shown("left"));

		shop.OnRight();
		Assert.True(Play.Shown("buyButton"));
		Assert.False(Play.Shown("startLevel"));
		Assert.Equal("300", Play.Get<Text>("charPrice").text);
		shop.OnBuyCharacter();
		Assert.True(Play.Shown("permissionPanel"));
		// Character 1 costs 300, and the confirmation states that price before any gold is taken.
		Assert.Equal("Do You Want To Invest 300 Gold", Play.Get<Text>("permissionGold").text);
		shop.OnNoPermission();
		Assert.False(Play.Shown("permissionPanel"));
		Assert.False(Play.Logged("PlayerPrefs character1 = 1"));

		shop.OnBuyCharacter();
		shop.OnYesPermission();
		// Confirming pays the price (400 - 300 = 100) and the character becomes owned, so start
		// replaces buy.
		Assert.Equal(100, PlayerPrefs.GetInt("gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("character1"));
		Assert.True(Play.Shown("startLevel"));
		Assert.False(Play.Shown("buyButton"));

		shop.OnRight();
		shop.OnBuyCharacter();
		// With 100 gold left, the next character opens no confirmation.
		Assert.False(Play.Shown("permissionPanel"));
		shop.OnLeft();
		Assert.True(Play.Shown("startLevel"));
		Assert.False(Play.Shown("buyButton"));

		shop.OnBack();
		Assert.False(Play.Shown("CharacterSelection"));
		Assert.True(Play.Shown("LevelSelection"));
	}

	[Fact]
	public void BrowsingFromTheMainMenuHidesStartAndBackReturnsToTheMainMenu()
	{
		Play.Launch(1);
		CharacterSelection shop = Play.Get<CharacterSelection>("CharacterSelection");
		shop.OnCharacters();
		Play.Frames(1);
		Assert.True(Play.Shown("CharacterSelection"));
		Assert.False(Play.Shown("MainMenu"));
		// Opened from the main menu, the shop only lets the player browse and has no start button.
		Assert.False(Play.Shown("startLevel"));

		shop.OnBack();
		Assert.True(Play.Shown("MainMenu"));
		Assert.False(Play.Shown("CharacterSelection"));
		Assert.False(Play.Shown("LevelSelection"));

		Play.Get<LevelController>("LevelSelection").OnLevel1();
		// Entering through a level again shows start, so the browse mode does not stick.
		Assert.True(Play.Shown("startLevel"));
	}

	[Fact]
	public void MenuLoadingShowsTheLargeBannerUnlessAdsAreRemovedAndLoadsTheGameplayWhenFull()
	{
		Play.Launch(1);
		Play.Find("loading").SetActive(true);
		Play.Frames(1);
		Assert.True(Play.Shown("loadingScreen"));
		Assert.True(Play.Logged("AdView large-banner Show at 0,470 size 300x250"));
		Play.Frames(97);
		Assert.False(Play.Logged("LoadScene 2 Gameplay"));
		Play.Frames(10);
		// The level loads between 99 and 108 frames after the loading screen opens.
		Assert.Equal(1, Play.Count("LoadScene 2 Gameplay"));

		Play.Launch(1);
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Play.Find("loading").SetActive(true);
		Play.Frames(1);
		Assert.True(Play.Shown("loadingScreen"));
		// With ADSUNLOCK set, the loading screen asks for no large banner.
		Assert.False(Play.Logged("AdView large-banner LoadAd"));
	}
}
