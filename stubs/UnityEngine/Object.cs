// Stand-in for the Unity engine (not rebuilt): objects, components and their look-ups, as the game's scripts call them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only null reads false here; Unity's bool check also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		// An active object's component, in creation order.
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject g in Engine.objects)
			{
				T found = g.activeInHierarchy ? g.GetComponent<T>() : null;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string can be set as a tag here, whereas Unity throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the method on every script of this object; value goes to its parameter, or the parameter's default.
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				received |= Engine.Call(script, methodName, value);
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// This stub also searches inactive children, whereas Unity's GetComponentInChildren skips
		/// inactive objects by default.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found != null)
				{
					break;
				}
				found = child.GetComponentInChildren<T>();
			}
			return found;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
			}
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Returns nothing here, unlike Unity's StartCoroutine, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}
	}
}
