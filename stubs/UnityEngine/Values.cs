// Stand-in for the Unity engine (not Unity itself): the value types, maths, time and screen that
// the game's scripts use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero
		{
			get { return new Vector2(0f, 0f); }
		}

		public static Vector2 one
		{
			get { return new Vector2(1f, 1f); }
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 one
		{
			get { return new Vector3(1f, 1f, 1f); }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity
		{
			get { return new Quaternion { w = 1f }; }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey(Color color, float time)
		{
			this.color = color;
			this.time = time;
		}
	}

	/// <summary>The stand-in takes colour and alpha both from colorKeys, sorted by time.</summary>
	public class Gradient
	{
		public GradientColorKey[] colorKeys = { new GradientColorKey(new Color(1f, 1f, 1f, 1f), 0f) };

		/// <summary>Blends linearly between the keys around time, holding the end keys beyond them.</summary>
		public Color Evaluate(float time)
		{
			GradientColorKey before = colorKeys[0];
			foreach (GradientColorKey key in colorKeys)
			{
				if (time <= key.time)
				{
					float t = key.time > before.time ? (time - before.time) / (key.time - before.time) : 1f;
					Color a = before.color, b = key.color;
					return new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
				}
				before = key;
			}
			return before.color;
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			t = t < 0f ? 0f : t > 1f ? 1f : t;
			return a + (b - a) * t;
		}

		public static float PingPong(float t, float length)
		{
			float r = t - (float)System.Math.Floor(t / (length * 2f)) * length * 2f;
			return length - System.Math.Abs(r - length);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// A settable field that starts at 0.02 s, unlike Unity, where deltaTime is read-only,
		/// measured each frame and scaled by timeScale.
		/// </summary>
		public static float deltaTime = 0.02f;

		public static float time
		{
			get { return (float)Engine.now; }
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	/// <summary>A landscape phone screen.</summary>
	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in landscape, unlike Unity, which reports the device's actual
		/// screen.
		/// </summary>
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}

		public static ScreenOrientation orientation
		{
			get { return ScreenOrientation.LandscapeLeft; }
		}
	}
}
