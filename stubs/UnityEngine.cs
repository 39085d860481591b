// A plain stand-in for the Unity engine, which is not on these machines: only the members that the
// scripts in src/ call, plus the host's part (Engine), which loads a scene and runs its frames as
// the Unity player does. Nothing is drawn and nothing is heard: sounds are written to the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component> ();
		/// <summary>The host's part: set by whoever builds the scene; a hidden parent hides its children.</summary>
		public GameObject parent;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			Engine.Objects.Add (this);
		}

		public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { name = name, gameObject = this };
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name)
		{
			return Engine.Objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.Run ((IEnumerator)method.Invoke (this, null));
		}
	}

	public class Texture : Object
	{
	}

	public class Material
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("sound: " + clip.name);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color black { get { return new Color (0, 0, 0); } }
		public static Color gray { get { return new Color (.5f, .5f, .5f); } }
		public static Color green { get { return new Color (0, 1, 0); } }
		public static Color red { get { return new Color (1, 0, 0); } }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("error: " + message);
		}
	}

	public static class Application
	{
		internal static int levelToLoad = -1;

		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the current frame.</summary>
		public static void LoadLevel (int index)
		{
			levelToLoad = index;
		}
	}

	/// <summary>
	/// The host's part: what the Unity player does around the scripts. Frames are a fixed
	/// FrameTime long; coroutines wait in scaled time, so a timeScale of 0 stops them.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 0.025f;
		/// <summary>Handed in by the caller: builds the scene of the given index.</summary>
		public static Action<int> SceneBuilder;
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		static readonly List<(IEnumerator routine, float wait)> routines = new List<(IEnumerator, float)> ();

		public static void Load (int index)
		{
			Objects.Clear ();
			routines.Clear ();
			Application.loadedLevel = index;
			SceneBuilder (index);
			Send ("Awake");
			Send ("Start");
		}

		public static void Frame ()
		{
			Send ("Update");
			var due = routines.ToList ();
			routines.Clear ();
			foreach (var (routine, wait) in due) {
				float left = wait - FrameTime * Time.timeScale;
				if (left > 0)
					routines.Add ((routine, left));
				else
					Run (routine);
			}
			EndFrame ();
		}

		/// <summary>Loads the level that a script asked for during this frame.</summary>
		public static void EndFrame ()
		{
			int index = Application.levelToLoad;
			Application.levelToLoad = -1;
			if (index >= 0)
				Load (index);
		}

		internal static void Run (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((routine, (routine.Current as WaitForSeconds)?.seconds ?? 0));
		}

		static void Send (string message)
		{
			foreach (MonoBehaviour script in Objects.ToList ().Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()))
				script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, null);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Color color = Color.white;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
