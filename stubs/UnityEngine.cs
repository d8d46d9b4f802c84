// Stand-in for the Unity engine, the host that loads these scripts; it is not rebuilt. It holds only
// what the scripts call, and a small player loop: Time.Step plays one frame, Input.Press a key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
	public class Object
	{
		internal bool destroyed;

		public static T FindObjectOfType<T>() where T : Object
		{
			return GameObject.Live().OfType<T>().FirstOrDefault();
		}

		public static void Destroy(Object obj)
		{
			// Marks the object at once, whereas Unity destroys it only after the current frame's
			// updates.
			obj.destroyed = true;
		}

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
	}

	public class MonoBehaviour : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal void Send(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null){
				method.Invoke(this, null);
			}
		}
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> all = new List<GameObject>();
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject()
		{
			all.Add(this);
		}

		/// <summary>
		/// Unity runs Awake and OnEnable inside AddComponent on an active object; here they wait
		/// for the next Time.Step.
		/// </summary>
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			// Unlike Unity, deactivating sends no OnDisable, and activating a never-awoken object
			// sends nothing until the next Step.
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if(enabling){
				foreach(MonoBehaviour component in components.Where(c => c.awoken).ToArray()){
					component.Send("OnEnable");
				}
			}
		}

		internal static IEnumerable<MonoBehaviour> Live()
		{
			return all.ToArray().Where(o => o.activeSelf).SelectMany(o => o.components.Where(c => !c.destroyed).ToArray());
		}
	}

	public class Transform
	{
		public Vector3 localPosition;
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

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only; Unity writes PlayerPrefs to disk.
		/// </summary>
		static readonly Dictionary<string, int> store = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return store.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			store[key] = value;
		}

		public static void DeleteKey(string key)
		{
			store.Remove(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum KeyCode { O }

	public static class Input
	{
		internal static KeyCode? down;

		public static bool GetKeyDown(KeyCode key)
		{
			return down == key;
		}

		/// <summary>
		/// The key counts as pressed down in the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			down = key;
		}
	}

	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }

		/// <summary>
		/// Plays one frame: components of active objects get Awake and OnEnable once, Start before
		/// their first Update, then Update.
		/// </summary>
		public static void Step(float delta)
		{
			deltaTime = delta;
			time += delta;
			foreach(MonoBehaviour component in GameObject.Live().Where(c => !c.awoken)){
				component.awoken = true;
				component.Send("Awake");
				component.Send("OnEnable");
			}
			foreach(MonoBehaviour component in GameObject.Live().Where(c => c.awoken && !c.started)){
				component.started = true;
				component.Send("Start");
			}
			foreach(MonoBehaviour component in GameObject.Live().Where(c => c.started)){
				component.Send("Update");
			}
			Input.down = null;
		}
	}
}
