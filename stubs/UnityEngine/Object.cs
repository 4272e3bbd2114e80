// Stand-in for the Unity engine (not Unity itself): the objects, components and messages that the
// game's scripts, the example and the tests use. Engine.cs plays the frames.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}

		// As in Unity, a destroyed object reads as null.
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return (!a && !b) || ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object obj && this == obj;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";

		/// <summary>The stand-in takes only RectTransform here, for a UI object's transform.</summary>
		public GameObject(string name, params System.Type[] types)
		{
			this.name = name;
			transform = System.Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (!Engine.building && activeInHierarchy && component is MonoBehaviour behaviour)
			{
				Engine.Wake(behaviour);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
			{
				if (component is T t)
				{
					found.Add(t);
				}
			}
			return found.ToArray();
		}

		/// <summary>Searches this object, then its active children.</summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
			{
				GameObject child = transform.GetChild(i).gameObject;
				if (child.activeSelf)
				{
					found = child.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!Engine.building && was != activeInHierarchy)
			{
				if (value)
				{
					Engine.Activated(this);
				}
				else
				{
					Engine.Deactivated(this);
				}
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An unused tag gives null here. Unity throws for a tag that is not defined.
			return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled sends no OnEnable or OnDisable here. Unity sends them for a
		/// MonoBehaviour on an active object.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the routine to its first yield now; the engine resumes it on later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			// The routine runs even on an inactive object, where Unity refuses and logs an error.
			// Nothing is returned here, unlike Unity's Coroutine handle.
			Engine.Step(new Engine.Routine { owner = this, body = routine });
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Engine.now + time });
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>
		/// This is a plain field that ignores the parent. Unity's position is in world space and
		/// moves with the parent.
		/// </summary>
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetParent(Transform newParent)
		{
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
		}
	}

	/// <summary>
	/// Keeps anchoredPosition and sizeDelta; the offsets are read and written through them, as in
	/// Unity: offsetMin = anchoredPosition - sizeDelta * pivot, offsetMax = anchoredPosition +
	/// sizeDelta * (1 - pivot).
	/// </summary>
	public class RectTransform : Transform
	{
		public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta = new Vector2(100f, 100f);
		public Vector3 anchoredPosition3D;

		public Vector2 offsetMin
		{
			get { return new Vector2(anchoredPosition3D.x - sizeDelta.x * pivot.x, anchoredPosition3D.y - sizeDelta.y * pivot.y); }
			set
			{
				Vector2 old = offsetMin;
				float dx = value.x - old.x, dy = value.y - old.y;
				sizeDelta = new Vector2(sizeDelta.x - dx, sizeDelta.y - dy);
				anchoredPosition3D = new Vector3(anchoredPosition3D.x + dx * (1f - pivot.x), anchoredPosition3D.y + dy * (1f - pivot.y), anchoredPosition3D.z);
			}
		}

		public Vector2 offsetMax
		{
			get { return new Vector2(anchoredPosition3D.x + sizeDelta.x * (1f - pivot.x), anchoredPosition3D.y + sizeDelta.y * (1f - pivot.y)); }
			set
			{
				Vector2 old = offsetMax;
				float dx = value.x - old.x, dy = value.y - old.y;
				sizeDelta = new Vector2(sizeDelta.x + dx, sizeDelta.y + dy);
				anchoredPosition3D = new Vector3(anchoredPosition3D.x + dx * pivot.x, anchoredPosition3D.y + dy * pivot.y, anchoredPosition3D.z);
			}
		}
	}
}
