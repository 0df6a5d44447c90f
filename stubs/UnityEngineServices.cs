// Stand-in for the rest of the Unity engine that the game's scripts call (UnityEngine, UnityEngine.UI,
// UnityEngine.SceneManagement, UnityEngine.Advertisements): time, input, saved preferences, the application,
// the log, sound, lights and the plain data types. Nothing is drawn or heard; the host reads the state.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Escape = 27,
		P = 112,
		R = 114
	}

	public static class Input
	{
		private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

		/// <summary>
		/// For the host: the key is down during the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);

		internal static void NextFrame()
		{
			down.Clear();
			down.UnionWith(pressed);
			pressed.Clear();
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static bool hasQuit;

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(Array.IndexOf(SceneManager.scenesInBuild, name));
		}

		public static void Quit()
		{
			Debug.Log("Quit");
			hasQuit = true;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Open URL: " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Debug.Log("Vibrate");
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>
	/// Starts playing when it is turned on, as with Play On Awake.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		internal override void OnEnabled()
		{
			Play();
		}
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
		public Color color;
	}

	public class Renderer : Component
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collision(Collider collider)
		{
			this.collider = collider;
		}

		public Collider collider { get; }
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Light sun;
		public static Color ambientSkyColor;
	}

	/// <summary>
	/// Draws nothing: there is no renderer here.
	/// </summary>
	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius)
		{
		}

		public static void DrawWireSphere(Vector3 center, float radius)
		{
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

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The scene names by build index, and what builds a scene's objects: both set by the host.
		/// </summary>
		public static string[] scenesInBuild = new string[0];
		public static Action<string> loader;

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.pendingScene = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.Advertisements
{
}
