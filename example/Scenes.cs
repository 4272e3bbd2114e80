using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes, as the scene files would create them: each object the scripts' fields
/// point at, named after its field (array slots as field[i]), with blank placeholder art.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order sets the build indices used by LoadScene(int): Loading 0, Menu 1, Gameplay 2. A
	/// second call appends copies at 3 to 5, and LoadScene by name still finds the first entry.
	/// </summary>
	public static void Register()
	{
		SceneManager.buildScenes.Add(("Loading", Loading));
		SceneManager.buildScenes.Add(("Menu", Menu));
		SceneManager.buildScenes.Add(("Gameplay", Gameplay));
	}

	/// <summary>The first object of that name, active or not.</summary>
	public static GameObject Find(string name)
	{
		// Engine.Objects holds only the loaded scene's objects and kept ones, in creation order,
		// so for a shared name the earliest created object wins.
		foreach (GameObject go in Engine.Objects)
		{
			if (go.name == name)
			{
				return go;
			}
		}
		// The host reports a null result as no object of that name.
		return null;
	}

	/// <summary>
	/// The object is parented before SetActive, so activeInHierarchy already reflects the parent. A
	/// new GameObject starts active, so passing true changes nothing.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent?.transform);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The fill starts at 0 rather than Image's default of 1, so a bar reads empty until a script
	/// fills it.
	/// </summary>
	static Image Bar(string name, GameObject parent)
	{
		Image bar = Make(name, parent).AddComponent<Image>();
		bar.fillAmount = 0f;
		return bar;
	}

	static Text Label(string name, GameObject parent, string text)
	{
		Text label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static void Loading()
	{
		// Both panels are inactive roots, and loadingBar sits inside loadingPanel, so the bar
		// shows in look output only once its panel is shown.
		FirstTime first = Make("FirstTime").AddComponent<FirstTime>();
		first.rewardPanel = Make("rewardPanel", null, false);
		first.loadingPanel = Make("loadingPanel", null, false);
		first.loadingBar = Bar("loadingBar", first.loadingPanel);

		PrileVelAds ads = Make("PrileVelAds").AddComponent<PrileVelAds>();
		ads.unityId = "unity-game-id";
		ads.placementId = "video";
		ads.fbSmallBanner = "small-banner";
		ads.fbLargeBanner = "large-banner";
		ads.fbInterstitial = "interstitial";
	}

	static void Menu()
	{
		AudioClip click = new AudioClip { name = "click" };
		GameObject mainMenu = Make("MainMenu");
		GameObject mainBg = Make("MainBg");

		// LevelSelection starts inactive and carries its own LevelController, so that controller
		// is not awoken until the panel is shown.
		GameObject levelSelection = Make("LevelSelection", null, false);
		levelSelection.AddComponent<AudioSource>();
		LevelController levels = levelSelection.AddComponent<LevelController>();
		levels.clickSound = click;
		levels.LevelSelection = levelSelection;
		levels.MainMenu = mainMenu;
		levels.MainBg = mainBg;
		levels.leftButton = Make("leftButton", levelSelection, false);
		levels.rightButton = Make("rightButton", levelSelection);
		GameObject[] chapters = new GameObject[5];
		// Only chapter1 starts active, so only its page's locks are visible at first.
		for (int c = 0; c < 5; c++)
		{
			chapters[c] = Make("chapter" + (c + 1), levelSelection, c == 0);
		}
		levels.chapter1 = chapters[0];
		levels.chapter2 = chapters[1];
		levels.chapter3 = chapters[2];
		levels.chapter4 = chapters[3];
		levels.chapter5 = chapters[4];
		// Slot i stands on the button of level i + 2, on that level's chapter page.
		for (int i = 0; i < 49; i++)
		{
			// Slot i goes on page (i + 1) / 10. For example, i = 8 is level 10 and gives 9 / 10 =
			// 0, chapter1. i = 9 is level 11 and gives 10 / 10 = 1, chapter2. i = 48 is level 50
			// and gives 49 / 10 = 4, chapter5.
			levels.locks[i] = Make("locks[" + i + "]", chapters[(i + 1) / 10]);
			levels.unlock[i] = Make("unlock[" + i + "]", chapters[(i + 1) / 10], false);
		}

		GameObject panel = Make("CharacterSelection", null, false);
		CharacterSelection characters = panel.AddComponent<CharacterSelection>();
		characters.audioSource = panel.AddComponent<AudioSource>();
		characters.clickSound = click;
		characters.mainMenu = mainMenu;
		characters.levelSelection = levelSelection;
		for (int i = 0; i < 10; i++)
		{
			// Only characters[0] starts active. The controller's characters array must already
			// have ten slots.
			characters.characters[i] = Make("characters[" + i + "]", panel, i == 0);
		}
		characters.charactersPrice = new int[] { 300, 500, 800, 1000, 1500, 2000, 2500, 3000, 4000 };
		characters.buyButton = Make("buyButton", panel, false);
		characters.charPrice = Label("charPrice", characters.buyButton, "");
		characters.startLevel = Make("startLevel", panel);
		characters.left = Make("left", panel, false);
		characters.right = Make("right", panel);
		characters.permissionPanel = Make("permissionPanel", panel, false);
		characters.permissionGold = Label("permissionGold", characters.permissionPanel, "");
		// LevelController reaches the character panel both as an object and as its component.
		levels.CharacterSelection = panel;
		levels.charSelect = characters;

		// Both loading and loadingScreen start inactive, so the bar is active in hierarchy only
		// after both are activated.
		LoadingController loading = Make("loading", null, false).AddComponent<LoadingController>();
		loading.loadingScreen = Make("loadingScreen", loading.gameObject, false);
		loading.loadingBar = Bar("loadingBar", loading.loadingScreen);
	}

	static void Gameplay()
	{
		GameController game = Make("GameController").AddComponent<GameController>();
		game.audioSource = game.gameObject.AddComponent<AudioSource>();
		game.clickSound = new AudioClip { name = "click" };
		// stages holds the controller's own arrays, not copies, so filling stages[e][s] fills
		// levels1 to levels5 directly. Each array needs ten slots.
		GameObject[][] stages = { game.levels1, game.levels2, game.levels3, game.levels4, game.levels5 };
		GameObject[] envs = new GameObject[5];
		for (int e = 0; e < 5; e++)
		{
			envs[e] = Make("env" + (e + 1), null, false);
			for (int s = 0; s < 10; s++)
			{
				// For example, e = 2 and s = 4 gives the name levels3[4]. Every stage and
				// environment starts as an inactive root.
				stages[e][s] = Make("levels" + (e + 1) + "[" + s + "]", null, false);
			}
		}
		game.env1 = envs[0];
		game.env2 = envs[1];
		game.env3 = envs[2];
		game.env4 = envs[3];
		game.env5 = envs[4];
		game.pausePanel = Make("pausePanel", null, false);
		game.loadingPanel = Make("loadingPanel", null, false);
		// GamePlayLoading sits on the inactive loadingPanel, and loadingScreen names the same
		// object.
		game.loadingPanel.AddComponent<GamePlayLoading>().loadingBar = Bar("loadingBar", game.loadingPanel);
		game.loadingScreen = game.loadingPanel;
		game.soundOnImage = Make("soundOnImage");
		game.soundOffImage = Make("soundOffImage", null, false);

		// One game-over screen serves both ends: a win shows winPanel before the screen.
		GameOverScrn screen = Make("gameOver", null, false).AddComponent<GameOverScrn>();
		screen.text = Label("text", screen.gameObject, "TAP TO RESTART");
		screen.ColorTransition = new Gradient();
		// The colour keys run from white at time 0 to (1, 0.8, 0) at time 1.
		screen.ColorTransition.colorKeys = new GradientColorKey[]
		{
			new GradientColorKey(new Color(1f, 1f, 1f, 1f), 0f),
			new GradientColorKey(new Color(1f, 0.8f, 0f, 1f), 1f)
		};
		screen.winPanel = Make("winPanel", screen.gameObject, false);
		screen.goldAssing = Label("goldAssing", screen.winPanel, "");
		screen.totalGold = Label("totalGold", screen.winPanel, "");
		// The fader's Image starts as transparent black and disabled.
		screen.fader = Make("fader", screen.gameObject).AddComponent<UIFader>();
		screen.fader.img = screen.fader.gameObject.AddComponent<Image>();
		screen.fader.img.color = new Color(0f, 0f, 0f, 0f);
		screen.fader.img.enabled = false;
		// ButtonFlicker reads the Image on its own object. Without this Image, Flicker would get
		// null and throw on its first toggle.
		Make("restartButton", screen.gameObject).AddComponent<ButtonFlicker>().gameObject.AddComponent<Image>();
		// winPanel is a child of gameOver, so a win is visible only while both are active.
		game.failScreen = screen.gameObject;
		game.winScreen = screen.winPanel;

		Make("InputManager").AddComponent<InputManager>();
		GlobalAudioPlayer player = Make("GlobalAudioPlayer").AddComponent<GlobalAudioPlayer>();
		player.audioSource = player.gameObject.AddComponent<AudioSource>();
		// Only ButtonStart is listed, so PlaySFX with any other name plays nothing.
		player.sfx = new AudioClip[] { new AudioClip { name = "ButtonStart" } };

		GameObject camera = Make("MainCamera");
		// The tag lets Camera.main find this object, as the first active object with that tag.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0f, 1f, -10f);
		GameObject prop = Make("prop");
		prop.AddComponent<Renderer>();
		prop.AddComponent<QT_DistanceDropout>();
		// Measured from the camera at (0, 1, -10), the prop is sqrt(1 + 1600), about 40.01 units
		// away.
		prop.transform.position = new Vector3(0f, 0f, 30f);
	}
}
