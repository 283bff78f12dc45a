// Stands in for the Unity engine: objects, components, the player loop, scene loading and the small services the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) => o is not null;

		public static Object Instantiate(Object original)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.components.Clear();
			foreach (var c in source.components)
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.started = false;
				copy.components.Add(clone);
			}
			copy.transform = (Transform)copy.components[0];
			return copy;
		}

		/// <summary>The object leaves the scene at once; Unity waits for the frame's end.</summary>
		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		/// <summary>Every object of the loaded scene, in creation order.</summary>
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { activeSelf = value; }
		public static GameObject Find(string name) => scene.Find(g => g.name == name && g.activeInHierarchy);

		/// <summary>The enabled components of a type on the objects active in the hierarchy.</summary>
		internal static IEnumerable<T> Enabled<T>() where T : Behaviour => scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().Where(b => b.enabled);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public enum Space { World, Self }

	/// <summary>Position and rotation follow the parent; scale is the object's own.</summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Vector3 localEulerAngles
		{
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		/// <summary>World turns a root object about the world's axes.</summary>
		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			localRotation = relativeTo == Space.Self ? localRotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * localRotation;
		}

		public void Translate(float x, float y, float z, Space relativeTo)
		{
			var move = new Vector3(x, y, z);
			position += relativeTo == Space.World ? move : rotation * move;
		}
	}

	/// <summary>The engine's frame: the host calls Frame once a frame and gives SceneBuilder, which builds a scene by name.</summary>
	public static class PlayerLoop
	{
		public static Action<string> SceneBuilder;
		internal static string pendingScene;

		public static void Frame()
		{
			Time.deltaTime = 1f / 60;
			Time.time += Time.deltaTime;
			Time.frameCount++;
			LoadPendingScene();
			var behaviours = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in behaviours)
				if (!b.started && Live(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (var b in behaviours)
				if (Live(b))
					Call(b, "Update");
			foreach (var b in behaviours)
				if (Live(b))
					Call(b, "OnGUI");
			Input.Next();
		}

		/// <summary>Every object goes and the scene asked for is built: at the start of a frame, or by the host when it starts.</summary>
		public static void LoadPendingScene()
		{
			if (pendingScene == null)
				return;
			string name = pendingScene;
			pendingScene = null;
			GameObject.scene.Clear();
			Console.WriteLine("Scene: " + name);
			SceneBuilder(name);
		}

		static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

		static void Call(MonoBehaviour b, string message)
		{
			try
			{
				b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Kept in memory for the run, across scene loads.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene is built at the next frame.</summary>
		public static void LoadScene(string sceneName) { PlayerLoop.pendingScene = sceneName; }
	}
}
