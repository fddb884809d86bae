// Stand-in for the Unity engine's scripting API (UnityEngine.dll), which can't run here: only the
// members that the game's scripts and the example host use, each doing what the engine does for
// them. There is no renderer, input or audio device: textures and clips are blank named
// placeholders, and Engine.cs runs the frames and taps that Unity's player would.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		internal bool kept;

		/// <summary>
		/// Destroys a GameObject and its children at once.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			gameObject.destroyed = true;
			Engine.Objects.Remove(gameObject);
			foreach (Transform child in gameObject.transform.children)
			{
				Destroy(child.gameObject);
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject gameObject in Engine.Objects)
			{
				Component found = gameObject.activeInHierarchy ? gameObject.components.Find(type.IsInstanceOfType) : null;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Keeps a root GameObject through Application.LoadLevel.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			target.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly Transform transform;

		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		/// <summary>
		/// The first component of the type on this object or its active children, depth first.
		/// </summary>
		public Component GetComponentInChildren(Type type)
		{
			Component found = activeInHierarchy ? components.Find(type.IsInstanceOfType) : null;
			for (int i = 0; found == null && i < transform.children.Count; i++)
			{
				found = transform.children[i].gameObject.GetComponentInChildren(type);
			}
			return found;
		}

		/// <summary>
		/// Calls the method of that name on each component; one that returns IEnumerator is started
		/// as a coroutine. Like Unity, a message nothing receives is logged.
		/// </summary>
		public void SendMessage(string methodName)
		{
			if (!Engine.Broadcast(this, methodName))
			{
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.Objects.Find(gameObject => gameObject.activeInHierarchy && gameObject.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objects.FindAll(gameObject => gameObject.activeInHierarchy && gameObject.tag == tag).ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Objects.Find(gameObject => gameObject.activeInHierarchy && gameObject.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public GUITexture guiTexture
		{
			get { return gameObject.GetComponent<GUITexture>(); }
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;

		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		internal readonly List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		/// <summary>
		/// Set once, when a scene is built.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform = value;
				value.children.Add(this);
			}
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ", " + w + ")";
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Component
	{
		public Texture texture;
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Plays from Play() until Stop(); with no audio device, clips never end by themselves.
	/// </summary>
	public class AudioSource : Component
	{
		public AudioClip clip;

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

	/// <summary>
	/// Saved settings, held in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : 0;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime
		{
			get { return Engine.FrameTime; }
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Destroys every root object that DontDestroyOnLoad did not keep, then has the host build
		/// the named scene.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject gameObject in Engine.Objects.ToArray())
			{
				if (gameObject.transform.parent == null && !gameObject.kept)
				{
					Object.Destroy(gameObject);
				}
			}
			Engine.SceneLoader(name);
		}
	}

	public sealed class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
