// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts in
// src/ call, plus Player, the host's side (the build settings, the scene layouts and the frame loop).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			Player.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		/// <summary>
		/// A new object joins the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			Player.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Player.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Calls a lifecycle method such as a private Start or Update, where the script has one.
		/// </summary>
		internal void Call(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	/// <summary>
	/// There is no sound device: a source plays from Play until Stop, or until the host ends its clip.
	/// </summary>
	public class AudioSource : Component
	{
		public bool mute;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Sprite : Object
	{
	}

	public class RectTransform : Component
	{
		public int childCount;
	}

	public struct Vector2
	{
		public float x;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		internal static KeyCode keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class Application
	{
		public static bool isPlaying { get; internal set; }

		public static void Quit()
		{
			isPlaying = false;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The host's side of the player, which Unity keeps to itself.
	/// </summary>
	public static class Player
	{
		internal static List<GameObject> objects = new List<GameObject>();

		internal static string activeScene;

		internal static string nextScene;

		internal static string[] buildScenes;

		private static Action<string> layOut;

		/// <summary>
		/// Starts the player in the first scene of the build settings; layOut makes a scene's objects.
		/// </summary>
		public static void Start(string[] scenes, Action<string> sceneLayOut)
		{
			buildScenes = scenes;
			layOut = sceneLayOut;
			Application.isPlaying = true;
			SceneManager.LoadScene(0);
			Frame();
		}

		/// <summary>
		/// One frame: a scene asked for is loaded, each new script's Start runs, then every Update.
		/// key is the key pressed in this frame.
		/// </summary>
		public static void Frame(KeyCode key = KeyCode.None)
		{
			if (nextScene != null)
			{
				objects.Clear();
				activeScene = nextScene;
				nextScene = null;
				layOut(activeScene);
			}
			Input.keyDown = key;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			foreach (MonoBehaviour script in scripts)
			{
				script.Call("Update");
			}
			Input.keyDown = KeyCode.None;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;

		public GameObject[] GetRootGameObjects()
		{
			return Player.objects.ToArray();
		}
	}

	/// <summary>
	/// As in Unity, the scene asked for is loaded at the start of the next frame.
	/// </summary>
	public static class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene { name = Player.activeScene };
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			LoadScene(Player.buildScenes[sceneBuildIndex]);
		}

		public static void LoadScene(string sceneName)
		{
			Player.nextScene = sceneName;
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable = true;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class ScrollRect : Component
	{
		public RectTransform content;

		public float horizontalNormalizedPosition;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 pressPosition;

		public Vector2 position;
	}

	public interface IEndDragHandler
	{
		void OnEndDrag(PointerEventData eventData);
	}
}
