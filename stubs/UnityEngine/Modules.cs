// Stand-in for the Unity engine (not Unity itself): UI, scene management, analytics, and the two
// namespaces the scripts only import.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;
		public Color color = new Color(1f, 1f, 1f, 1f);

		/// <summary>Clamped to 0..1.</summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = value < 0f ? 0f : value > 1f ? 1f : value; }
		}
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(1f, 1f, 1f, 1f);
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>Stand-in only: the build list, each scene a name and the code that creates its objects.</summary>
		public static readonly List<(string name, System.Action build)> buildScenes = new List<(string name, System.Action build)>();
		internal static int requested = -1, active = -1;

		/// <summary>Carried out at the end of the frame.</summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			requested = sceneBuildIndex;
		}

		public static void LoadScene(string sceneName)
		{
			requested = buildScenes.FindIndex(scene => scene.name == sceneName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = active < 0 ? "" : buildScenes[active].name };
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			List<string> parameters = new List<string>();
			foreach (KeyValuePair<string, object> pair in eventData)
			{
				parameters.Add(pair.Key + "=" + pair.Value);
			}
			Debug.Log("Analytics " + customEventName + " " + string.Join(" ", parameters));
		}
	}
}

namespace UnityEngine.Events
{
	/// <summary>Placeholder: the scripts import this namespace and use nothing from it.</summary>
	public class UnityEvent
	{
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>Placeholder: the scripts import this namespace and use nothing from it.</summary>
	public class EventSystem
	{
	}
}
