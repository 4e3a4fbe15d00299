// Stand-in for the Unity engine (not rebuilt): values, settings, logging and the plain components that the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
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

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }
	}

	public enum KeyCode
	{
		/// <summary>
		/// Only None is defined here; Unity has a value for each key.
		/// </summary>
		None = 0
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// No browser is opened: the address is logged.
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	// Kept in memory for the run; a missing key reads 0.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static float GetFloat(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is float f ? f : 0;
		}

		public static void SetFloat(string key, float value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public class Sprite : Object
	{
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			// Any parameter name is stored and read back here, whereas Unity's Animator only knows
			// the parameters its controller defines.
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	public class Animation : Behaviour
	{
		private string playing;

		public bool Play(string clip)
		{
			// Play always returns true here and the clip counts as playing until another is
			// played; Unity returns false for a clip it lacks.
			playing = clip;
			return true;
		}

		public bool IsPlaying(string clip)
		{
			return enabled && playing == clip;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
	}
}
