// Stand-in for the Unity engine (not rebuilt): the host's side of it. The host registers scenes by name,
// loads one and runs frames: Awake, Start and Update found by name, then coroutines and scene loads step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameStep = 0.05f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string sceneName;
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static int frameCount;

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			sceneName = name;
			scenes[name]();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / frameStep); i++)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			frameCount++;
			Time.time += Time.deltaTime;
			// In this stub Awake runs at the next Frame, just before Start, whereas Unity calls it
			// as soon as an active object is created or loaded.
			Each(s => !s.awoken, s => { s.awoken = true; Call(s, "Awake", null); });
			Each(s => s.enabled && !s.started, s => { s.started = true; Call(s, "Start", null); });
			Each(s => s.enabled && s.started, s => Call(s, "Update", null));
			foreach (Routine r in routines.ToArray())
			{
				if (!routines.Contains(r))
				{
					continue;
				}
				if (r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(r);
				}
				else if (r.frame < frameCount && Time.time >= r.until - 0.0001f && !Advance(r))
				{
					routines.Remove(r);
				}
			}
			foreach (AsyncOperation load in loads.ToArray())
			{
				load.Step();
			}
		}

		private static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
		{
			foreach (GameObject g in objects.ToArray())
			{
				foreach (MonoBehaviour script in g.GetComponents<MonoBehaviour>())
				{
					if (!g.destroyed && g.activeInHierarchy && when(script))
					{
						act(script);
					}
				}
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r))
			{
				routines.Add(r);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			routines.RemoveAll(r => r.owner == owner);
		}

		// Runs the routine to its next yield; false when it has ended.
		private static bool Advance(Routine r)
		{
			if (!r.body.MoveNext())
			{
				return false;
			}
			r.frame = frameCount;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.until = wait == null ? 0 : Time.time + wait.seconds;
			return true;
		}

		// Calls a script's method by name, as the engine sends its messages; an exception is logged, as the engine does.
		internal static bool Call(MonoBehaviour script, string method, object value)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return false;
			}
			ParameterInfo[] parameters = m.GetParameters();
			object[] args = new object[parameters.Length];
			try
			{
				if (args.Length > 0)
				{
					Type type = parameters[0].ParameterType;
					args[0] = value == null ? (parameters[0].HasDefaultValue ? parameters[0].DefaultValue : type.IsValueType ? Activator.CreateInstance(type) : null)
						: value is IConvertible && !type.IsInstanceOfType(value) ? Convert.ChangeType(value, type, CultureInfo.InvariantCulture) : value;
				}
				m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + " in " + script.GetType().Name + "." + method + ": " + e.Message);
			}
			return true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;

		/// <summary>
		/// Here a frame always lasts frameStep times timeScale, which is 0.05 s at full speed;
		/// Unity measures each frame's real length.
		/// </summary>
		public static float deltaTime { get { return Engine.frameStep * timeScale; } }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		public float progress;
		public bool isDone;
		private readonly string sceneName;

		internal AsyncOperation(string sceneName)
		{
			this.sceneName = sceneName;
			Engine.loads.Add(this);
		}

		// Progress rises a quarter a frame; at the end the scene loads.
		internal void Step()
		{
			// In this stub a load always takes four fixed 0.25 steps and then replaces the scene,
			// whereas Unity's progress follows the real loading.
			progress += 0.25f;
			if (progress >= 1)
			{
				Engine.loads.Remove(this);
				Engine.LoadScene(sceneName);
				isDone = true;
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.LoadScene(sceneName);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return new AsyncOperation(sceneName);
		}
	}
}
