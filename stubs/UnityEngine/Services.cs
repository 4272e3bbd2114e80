// Stand-in for the Unity engine (not Unity itself): prefs, log, audio, camera, renderer and URLs.
// Every outside effect is told through Debug.Log.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>Stand-in only: every line logged so far, for the tests.</summary>
		public static readonly List<string> lines = new List<string>();

		public static void Log(string message)
		{
			lines.Add(message);
			System.Console.WriteLine(message);
		}
	}

	/// <summary>Values live in memory; a file named by the host keeps them between launches.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		static string file;

		/// <summary>Stand-in only: reads the prefs from path, if it exists, and has Save write them there.</summary>
		public static void Load(string path)
		{
			values.Clear();
			file = path;
			if (path != null && File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] pair = line.Split('=');
					values[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Debug.Log("PlayerPrefs " + key + " = " + value);
		}

		public static void Save()
		{
			if (file != null)
			{
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, int> pair in values)
				{
					lines.Add(pair.Key + "=" + pair.Value);
				}
				File.WriteAllLines(file, lines);
			}
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("PlayOneShot " + clip.name + " at volume " + AudioListener.volume);
		}
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000f;

		/// <summary>The camera of the first active object tagged MainCamera.</summary>
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}
}
