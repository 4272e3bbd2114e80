using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in and the game keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game on the engine stand-in with the example's scenes, as the example does.</summary>
static class Play
{
	/// <summary>
	/// A launch: scene 0 loaded and started, then, past 0, that scene loaded, its scripts to start
	/// on the next frame.
	/// </summary>
	public static void Launch(int scene = 0, string prefsFile = null)
	{
		Engine.Reset();
		PlayerPrefs.Load(prefsFile);
		GameController.restart = false;
		CharacterSelection.charSelected = 0;
		Scenes.Register();
		SceneManager.LoadScene(0);
		Frames(2);
		if (scene > 0)
		{
			SceneManager.LoadScene(scene);
			Frames(1);
		}
	}

	/// <summary>The way in: the menu's loading screen, then the level's first frame.</summary>
	public static GameController Level(int level, int sound = 1)
	{
		Launch(1);
		PlayerPrefs.SetInt("LevelCount", level);
		PlayerPrefs.SetInt("Sound", sound);
		Find("loading").SetActive(true);
		for (int i = 0; i < 200 && !Logged("LoadScene 2 Gameplay"); i++)
		{
			Frames(1);
		}
		Frames(1);
		return Get<GameController>("GameController");
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
		}
	}

	public static GameObject Find(string name)
	{
		return Scenes.Find(name);
	}

	public static T Get<T>(string name)
	{
		return Find(name).GetComponent<T>();
	}

	public static bool Shown(string name)
	{
		return Find(name).activeInHierarchy;
	}

	public static bool Logged(string line)
	{
		return Debug.lines.Contains(line);
	}

	public static int Count(string line)
	{
		return Debug.lines.Count(l => l == line);
	}
}
