// Stand-in for the Unity engine: one scene of objects, their components, the messages the engine sends them and its clock.
// Only what the scripts in src/ and the other stand-ins call; nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool (Object o) => (object) o != null;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent<Renderer> ();

		// Calls a method of this component by name, as the engine's messages and Invoke do.
		internal void Call (string method, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, m.GetParameters ().Length == 0 ? null : args);
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) => Console.WriteLine (message);

		public void Invoke (string methodName, float time) => Time.At (time, () => Call (methodName));
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject> ();
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			scene.Add (this);
		}

		public GameObject gameObject => this;

		public static GameObject Find (string name) => scene.Find (o => o.name == name);

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			component.Call ("Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public void SendMessage (string methodName, object value = null)
		{
			// Components without the method are skipped silently in this stub; Unity's SendMessage
			// by default logs an error when no component has it.
			foreach (Component component in components.ToArray ())
				component.Call (methodName, value);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public class Transform
	{
		public Vector3 position, localScale, eulerAngles;
	}

	public struct Color
	{
		public float a;
	}

	public class Material
	{
		public Color color;
		Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetFloat (string property, float value) => floats [property] = value;

		public float GetFloat (string property) => floats [property];
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class AudioClip : Object
	{
	}

	// A device: it says which clip it would play.
	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip) => Console.WriteLine ("sound: " + clip.name);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>
		/// Never 1 here, as NextDouble stays below 1; Unity's Random.value can return 1.
		/// </summary>
		public static float value => (float) random.NextDouble ();
	}

	public static class Application
	{
		public static string loadedLevelName;

		// Loading a level drops the current scene's objects and what they had scheduled.
		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			GameObject.scene.Clear ();
			Time.due.Clear ();
		}
	}

	public static class Time
	{
		public static float time { get; private set; }
		internal static List<(float at, Action action)> due = new List<(float, Action)> ();

		internal static void At (float seconds, Action action) => due.Add ((time + seconds, action));

		// The host runs the clock forward, running what falls due in time order.
		public static void Run (float seconds)
		{
			float end = time + seconds;
			while (due.Count > 0) {
				var next = due.OrderBy (d => d.at).First ();
				if (next.at > end)
					break;
				due.Remove (next);
				time = next.at;
				next.action ();
			}
			time = end;
		}
	}
}
