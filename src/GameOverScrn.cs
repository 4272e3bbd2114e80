/*
 * Runs the win or game-over screen. In Start, if the win panel is active, it logs an analytics
 * event, awards gold based on the stored level number and sets completion flags in PlayerPrefs. It
 * then waits briefly and shows banner ads unless ads are unlocked. While enabled it listens for
 * combat input, and a punch or kick fades the screen out through UIFader and reloads the active
 * scene one second later. Update cycles the prompt text's colour through a gradient every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class GameOverScrn : MonoBehaviour
{		
	/// <summary>
	/// Prompt text whose colour Update cycles; if it is null, no colour animation runs.
	/// </summary>
	public Text text; 
	
	/// <summary>
	/// Shows the gold awarded for this win; it is only written when the win panel is active.
	/// </summary>
	public Text goldAssing;
	public Text totalGold;

	/// <summary>
	/// Update samples this gradient between 0 and 1, and speed scales how fast the sample point
	/// moves back and forth.
	/// </summary>
	public Gradient ColorTransition;
	public float speed = 3.5f;
	public UIFader fader;
	
	/// <summary>
	/// Set on the first punch or kick, so repeated input during the one-second fade cannot start
	/// more fades or queue more scene loads.
	/// </summary>
	bool restartInProgress = false;

	public GameObject winPanel;

	/// <summary>
	/// Gold granted for this win, 200 plus 20 per level; on a loss screen it keeps its inspector
	/// value.
	/// </summary>
	public int rewarded;

	private int levelNumber;

	/// <summary>
	/// Removed again in OnDisable, so the static event keeps no handler for this object after the
	/// screen is hidden or the scene reloads.
	/// </summary>
	void OnEnable()
	{
		InputManager.onCombatInputEvent += InputEvent;
	}

	void OnDisable()
	{
		InputManager.onCombatInputEvent -= InputEvent;
	}

	// Use this for initialization
	void Start () {

		// Start runs only once, so the win panel must already be active when this object starts
		// for the reward to be applied.
		if (winPanel.activeInHierarchy == true)
        {
			string eventName = "gameWin_v2.0";
			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("level", PlayerPrefs.GetInt("LevelCount"));
			dict.Add("death", PlayerPrefs.GetInt("death"));
			Analytics.CustomEvent(eventName, dict);		
			// The death count is cleared only after it has been logged, so the next level's count
			// starts at zero.
			PlayerPrefs.SetInt("death", 0);

			levelNumber = PlayerPrefs.GetInt("LevelCount");
			// The reward is 200 plus 20 per level; for example, level 3 gives 3*20+200 = 260 gold,
			// which is added to the stored total.
			goldAssing.text = ((levelNumber * 20) + 200).ToString();
			rewarded = ((levelNumber * 20) + 200);
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + rewarded);

			// Each branch marks its levelN key as done and sets LevelOn by tens: levels 1-9 give
			// 1, 10-19 give 2, 20-29 give 3, 30-39 give 4 and 40-49 give 5. A level outside 1-50
			// still earns gold but leaves totalGold unchanged.
			if(levelNumber == 1)
            {
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level1", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 2)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level2", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 3)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level3", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 4)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level4", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 5)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level5", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 6)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level6", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 7)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level7", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 8)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level8", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 9)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level9", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 10)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level10", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 11)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level11", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 12)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level12", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 13)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level13", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 14)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level14", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 15)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level15", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 16)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level16", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 17)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level17", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 18)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level18", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 19)
			{
				PlayerPrefs.SetInt("LevelOn", 2);
				PlayerPrefs.SetInt("level19", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 20)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level20", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 21)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level21", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 22)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level22", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 23)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level23", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 24)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level24", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 25)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level25", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 26)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level26", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 27)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level27", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 28)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level28", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 29)
			{
				PlayerPrefs.SetInt("LevelOn", 3);
				PlayerPrefs.SetInt("level29", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 30)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level30", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 31)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level31", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 32)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level32", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 33)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level33", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 34)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level34", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 35)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level35", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 36)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level36", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 37)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level37", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 38)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level38", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 39)
			{
				PlayerPrefs.SetInt("LevelOn", 4);
				PlayerPrefs.SetInt("level39", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 40)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level40", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 41)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level41", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 42)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level42", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 43)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level43", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 44)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level44", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 45)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level45", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 46)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level46", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 47)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level47", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 48)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level48", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			if (levelNumber == 49)
			{
				PlayerPrefs.SetInt("LevelOn", 5);
				PlayerPrefs.SetInt("level49", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			// Level 50 sets LevelOn to 1 rather than following the tens pattern.
			if (levelNumber == 50)
			{
				PlayerPrefs.SetInt("LevelOn", 1);
				PlayerPrefs.SetInt("level50", 1);
				totalGold.text = (PlayerPrefs.GetInt("gold").ToString());
			}

			// The win and loss paths both start the same delayed ad routine.
			StartCoroutine(waitAd());
		}

		else
        {
			StartCoroutine(waitAd());
		}
	}

	/// <summary>
	/// Waits 0.8 seconds, then, unless ADSUNLOCK is 1, shows the large banner and hides the small
	/// one.
	/// </summary>
	IEnumerator waitAd()
    {
		yield return new WaitForSeconds(0.8f);

		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			PrileVelAds.Instance.ShowLargeBanner();
			PrileVelAds.Instance.HideSmallBanner();

			// The further PrileVelAds call is skipped when LevelCount is 1.
			if (PlayerPrefs.GetInt("LevelCount") != 1)
			{
				PrileVelAds.Instance.Unity_Fb_StartApp();
			}	
		}
	}

    /// <summary>
    /// Only punch or kick triggers a restart; other combat actions are ignored.
    /// </summary>
    void InputEvent(INPUTACTION action)
	{
		if (action == INPUTACTION.PUNCH || action == INPUTACTION.KICK)
		{
			RestartLevel();
		}
	}

	void Update()
	{
		if (text != null && text.gameObject.activeSelf)
		{  
			// PingPong moves t from 0 to 1 and back; at speed 3.5 a full round trip takes 2/3.5,
			// about 0.57 seconds.
			float t = Mathf.PingPong(Time.time * speed, 1f);
			text.color = ColorTransition.Evaluate(t);
		} 
	}
		
	/// <summary>
	/// Plays the start sound, flickers a child ButtonFlicker if there is one, fades out and
	/// schedules the reload.
	/// </summary>
	void RestartLevel()
	{
		if (!restartInProgress)
		{
			restartInProgress = true;

			GlobalAudioPlayer.PlaySFX("ButtonStart");
 
			ButtonFlicker button = GetComponentInChildren<ButtonFlicker>();
			if (button != null)
			{
				button.StartButtonFlicker();
			}

			// The fade-out waits 0.5 s and then lasts 0.5 s, so the screen is fully covered at
			// about one second, when RestartScene is invoked.
			fader.Fade(UIFader.FADE.FadeOut, 0.5f, 0.5f);
			
			// Invoke looks the method up by its string name, so renaming RestartScene without
			// updating this string stops the reload.
			Invoke("RestartScene", 1f);
		}
	}
	
	void RestartScene()
	{
		// The flag is reset before loading, and loading by the active scene's name restarts the
		// current level.
		restartInProgress = false;
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
}
