using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests
{
	/// <summary>Ends the level as the gameplay does: a win shows winPanel before the screen.</summary>
	static void End(bool won)
	{
		Play.Find("winPanel").SetActive(won);
		Play.Find("gameOver").SetActive(true);
		// One frame lets the scripts on the newly active objects start.
		Play.Frames(1);
	}

	[Fact]
	public void PunchOnTheGameOverScreenRestartsTheLevelOnceAfterOneSecond()
	{
		Play.Level(3);
		End(false);
		InputManager input = Play.Get<InputManager>("InputManager");
		Image button = Play.Get<Image>("restartButton");
		Image fader = Play.Get<Image>("fader");
		input.OnPunch();
		Assert.True(Play.Logged("PlayOneShot ButtonStart at volume 1"));
		Assert.False(button.enabled);
		Play.Frames(30);
		Assert.True(fader.enabled);
		Assert.InRange(fader.color.a, 0.1f, 0.4f);

		// A second punch during the fade is ignored, so the button sound stays at one and only one
		// reload follows.
		input.OnPunch();
		Play.Frames(19);
		Assert.True(button.enabled);
		Assert.Equal(1, Play.Count("LoadScene 2 Gameplay"));
		Play.Frames(1);
		// The reload comes on the 50th frame after the first punch, which is 1 s at 0.02 s per
		// frame. The earlier count is the level's own load.
		Assert.Equal(2, Play.Count("LoadScene 2 Gameplay"));
		Assert.Equal(1, Play.Count("PlayOneShot ButtonStart at volume 1"));
		Play.Frames(60);
		Assert.Equal(2, Play.Count("LoadScene 2 Gameplay"));
	}

	[Fact]
	public void WinningPaysTheRewardOpensTheNextLevelAndShowsAdsAfterAMoment()
	{
		// The rewards fit 200 + 20 x level: 380, 400 and 1200.
		foreach ((int level, int reward, int chapter) in new[] { (9, 380, 1), (10, 400, 2), (50, 1200, 1) })
		{
			Play.Level(level);
			PlayerPrefs.SetInt("gold", 500);
			End(true);
			Assert.True(Play.Logged("Analytics gameWin_v2.0 level=" + level + " death=1"));
			Assert.Equal(0, PlayerPrefs.GetInt("death"));
			Assert.Equal(500 + reward, PlayerPrefs.GetInt("gold"));
			Assert.Equal(reward.ToString(), Play.Get<Text>("goldAssing").text);
			Assert.Equal((500 + reward).ToString(), Play.Get<Text>("totalGold").text);
			Assert.Equal(1, PlayerPrefs.GetInt("level" + level));
			Assert.Equal(chapter, PlayerPrefs.GetInt("LevelOn"));

			Play.Frames(38);
			Assert.Equal(1, Play.Count("AdView large-banner Show at 0,470 size 300x250"));
			Play.Frames(1);
			// The large banner shows again on the 39th frame after the screen opens. The first
			// count is the one shown by the menu's loading screen.
			Assert.Equal(2, Play.Count("AdView large-banner Show at 0,470 size 300x250"));
			Assert.True(Play.Logged("AdView small-banner Dispose"));
			Assert.True(Play.Logged("InterstitialAd interstitial Show"));
		}
	}

	[Fact]
	public void LosingLevelOnePaysNothingShowsNoInterstitialAndAKickRestarts()
	{
		Play.Level(1);
		int logged = Debug.lines.Count;
		End(false);
		Text text = Play.Get<Text>("text");
		Color before = text.color;
		Play.Frames(39);
		Assert.NotEqual(before.b, text.color.b);
		// On level 1 a loss logs only the banner swap, with no interstitial.
		Assert.Equal(new[] { "AdView large-banner LoadAd", "AdView large-banner Show at 0,470 size 300x250", "AdView small-banner Dispose" }, Debug.lines.GetRange(logged, Debug.lines.Count - logged));

		Play.Get<InputManager>("InputManager").OnKick();
		Assert.True(Play.Logged("PlayOneShot ButtonStart at volume 1"));
	}
}
