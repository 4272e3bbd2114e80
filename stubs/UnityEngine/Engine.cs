// Stand-in for the Unity engine (not Unity itself): the player loop, the script messages and the
// scene loads. Stand-in only, for the host and the tests: Frame, Focus, Reset and Objects.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double due = -1;
		}

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
		}

		const float step = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly Dictionary<(System.Type, string), MethodInfo> messages = new Dictionary<(System.Type, string), MethodInfo>();
		internal static double now;
		internal static bool building;
		static int frame;

		/// <summary>The objects of the loaded scenes and those kept across loads, in creation order.</summary>
		public static IReadOnlyList<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		/// <summary>Plays one frame, as Unity's player loop does.</summary>
		public static void Frame()
		{
			frame++;
			Run(null);
			if (Time.timeScale > 0)
			{
				// FixedUpdate runs exactly once per frame while time runs. Unity runs it as many
				// times as fixed steps fit into the frame, possibly none.
				Run("FixedUpdate");
			}
			Run("Update");
			// deltaTime is always 0.02 s times timeScale. Unity measures the real frame time.
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			foreach (Routine routine in routines.ToArray())
			{
				if (routines.Contains(routine) && (routine.due >= 0 ? now + 1e-6 >= routine.due : frame > routine.frame))
				{
					routines.Remove(routine);
					Step(routine);
				}
			}
			foreach (Invocation invocation in invokes.ToArray())
			{
				if (now + 1e-6 >= invocation.due && invokes.Remove(invocation))
				{
					Send(invocation.owner, invocation.method);
				}
			}
			foreach (Object obj in destroyQueue.ToArray())
			{
				DestroyNow(obj);
			}
			destroyQueue.Clear();
			if (SceneManager.requested >= 0)
			{
				Load(SceneManager.requested);
			}
		}

		/// <summary>Tells every active behaviour that the application got or lost the focus.</summary>
		public static void Focus(bool hasFocus)
		{
			foreach (MonoBehaviour behaviour in Live())
			{
				Send(behaviour, "OnApplicationFocus", hasFocus);
			}
		}

		/// <summary>For tests: a new engine, with no objects, scenes, prefs or log and time at zero.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				DestroyNow(go);
			}
			routines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			SceneManager.buildScenes.Clear();
			SceneManager.requested = SceneManager.active = -1;
			now = frame = 0;
			Time.timeScale = 1f;
			Time.deltaTime = step;
			AudioListener.volume = 1f;
			PlayerPrefs.Load(null);
			Monetization.Monetization.isSupported = Monetization.Monetization.initialized = false;
			Debug.lines.Clear();
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
			{
				if (go.activeInHierarchy && !destroyQueue.Contains(go))
				{
					live.AddRange(go.GetComponents<MonoBehaviour>());
				}
			}
			return live.FindAll(IsLive);
		}

		static bool IsLive(MonoBehaviour behaviour)
		{
			return behaviour && behaviour.enabled && behaviour.awoken && behaviour.gameObject.activeInHierarchy;
		}

		/// <summary>Starts each live behaviour not yet started, then sends it the message, if any.</summary>
		static void Run(string message)
		{
			foreach (MonoBehaviour behaviour in Live())
			{
				if (IsLive(behaviour))
				{
					EnsureStarted(behaviour);
					if (message != null)
					{
						Send(behaviour, message);
					}
				}
			}
		}

		static void EnsureStarted(MonoBehaviour behaviour)
		{
			if (!behaviour.started)
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
		}

		/// <summary>Calls a message by name, public or private, as Unity does; absent ones are skipped.</summary>
		internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			System.Type type = behaviour.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (System.Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					method = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				}
				messages[(type, message)] = method;
			}
			try
			{
				method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Wake(MonoBehaviour behaviour)
		{
			if (!behaviour.awoken)
			{
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
			if (behaviour.enabled)
			{
				Send(behaviour, "OnEnable");
			}
		}

		internal static void Activated(GameObject go)
		{
			foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
			{
				Wake(behaviour);
			}
			for (int i = 0; i < go.transform.childCount; i++)
			{
				GameObject child = go.transform.GetChild(i).gameObject;
				if (child.activeSelf)
				{
					Activated(child);
				}
			}
		}

		internal static void Deactivated(GameObject go)
		{
			foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
			{
				routines.RemoveAll(r => r.owner == behaviour);
				if (behaviour.awoken && behaviour.enabled)
				{
					Send(behaviour, "OnDisable");
				}
			}
			for (int i = 0; i < go.transform.childCount; i++)
			{
				GameObject child = go.transform.GetChild(i).gameObject;
				if (child.activeSelf)
				{
					Deactivated(child);
				}
			}
		}

		internal static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				return;
			}
			// Only WaitForSeconds delays by time. Any other yielded value, such as a nested
			// coroutine, resumes on the next frame, whereas Unity waits for that coroutine to
			// finish.
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.due = wait != null ? now + wait.seconds : -1;
			routine.frame = frame;
			routines.Add(routine);
		}

		/// <summary>The stand-in destroys GameObjects, with their children and components.</summary>
		static void DestroyNow(Object obj)
		{
			// Destroy on a component does nothing here, since only GameObjects are removed. Unity
			// also destroys a single component.
			if (!(obj is GameObject go) || !go)
			{
				return;
			}
			if (go.activeInHierarchy)
			{
				Deactivated(go);
			}
			go.transform.SetParent(null);
			Forget(go);
		}

		static void Forget(GameObject go)
		{
			for (int i = 0; i < go.transform.childCount; i++)
			{
				Forget(go.transform.GetChild(i).gameObject);
			}
			foreach (Component component in go.components)
			{
				component.destroyed = true;
				routines.RemoveAll(r => r.owner == component);
				invokes.RemoveAll(i => i.owner == component);
			}
			go.destroyed = true;
			objects.Remove(go);
		}

		static void Load(int index)
		{
			SceneManager.requested = -1;
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent == null && !go.kept)
				{
					DestroyNow(go);
				}
			}
			SceneManager.active = index;
			// Unity does not log scene loads; this line is the stub's trace.
			Debug.Log("LoadScene " + index + " " + SceneManager.buildScenes[index].name);
			int first = objects.Count;
			building = true;
			try
			{
				SceneManager.buildScenes[index].build();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
			{
				if (go.transform.parent == null && go.activeSelf)
				{
					Activated(go);
				}
			}
		}
	}
}
