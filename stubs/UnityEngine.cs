// Stand-in for the Unity engine (UnityEngine). It is not Unity: it holds only what the game's
// scripts call, and runs them as the engine does (Awake, OnEnable, Start, Update, Invoke, scene
// loads). Engine, Application.RegisterScene, Resources.Add and GameObject's parent are the host's
// side, which Unity keeps to itself and example/ uses in its place.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>Keeps the object, or the object of a component, when a new scene loads.</summary>
		public static void DontDestroyOnLoad(Object target) {
			var owner = target as GameObject ?? ((Component)target).gameObject;
			owner.kept = true;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;

		/// <summary>Host side: Unity keeps this in transform.parent.</summary>
		public GameObject parent;
		public bool activeSelf { get; private set; }
		public bool activeInHierarchy { get { return activeSelf && (parent == null || parent.activeInHierarchy); } }

		public GameObject(string name, GameObject parent = null) {
			this.name = name;
			this.parent = parent;
			activeSelf = true;
			all.Add(this);
		}

		/// <summary>Only active objects are found.</summary>
		public static GameObject Find(string name) {
			return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public void SetActive(bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (var c in components.ToArray()) c.Send(value ? "OnEnable" : "OnDisable");
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			c.Send("Awake");
			if (activeInHierarchy) c.Send("OnEnable");
			return c;
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(string type) {
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		internal void Destroy() {
			if (activeInHierarchy) foreach (var c in components.ToArray()) c.Send("OnDisable");
			all.Remove(this);
			Engine.invokes.RemoveAll(i => i.behaviour.gameObject == this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		/// <summary>The old shortcut for GetComponent&lt;AudioSource&gt;().</summary>
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		/// <summary>Calls the message method of that name, private ones too, if the script has one.</summary>
		internal void Send(string message) {
			var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>Calls the named method after that much game time.</summary>
		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.PendingInvoke { behaviour = this, method = methodName, due = Engine.clock + time });
		}

		/// <summary>Drops every call this behaviour has pending.</summary>
		public void CancelInvoke() {
			Engine.invokes.RemoveAll(i => i.behaviour == this);
		}
	}

	/// <summary>Host side: runs the frames, as Unity's own player loop does.</summary>
	public static class Engine {
		internal class PendingInvoke { public MonoBehaviour behaviour; public string method; public double due; }
		internal static List<PendingInvoke> invokes = new List<PendingInvoke>();
		internal static double clock;
		public const float frameTime = 1f / 60f;

		/// <summary>Start before a behaviour's first Update, Update on active objects, then the due Invokes; a scene asked for by LoadLevel loads at the frame's end.</summary>
		public static void RunFrame(float deltaTime) {
			Time.deltaTime = deltaTime;
			clock += deltaTime;
			foreach (var item in GameObject.all.ToArray()) {
				foreach (var b in item.components.OfType<MonoBehaviour>().ToArray()) {
					if (!item.activeInHierarchy) break;
					if (!b.started) {
						b.started = true;
						b.Send("Start");
					}
					b.Send("Update");
				}
			}
			for (var next = NextDue(); next != null; next = NextDue()) {
				invokes.Remove(next);
				next.behaviour.Send(next.method);
			}
			Application.LoadPendingLevel();
		}

		/// <summary>Runs that many seconds of game time in frames.</summary>
		public static void Run(float seconds) {
			for (int frame = (int)Math.Round(seconds / frameTime); frame > 0; frame--) RunFrame(frameTime);
		}

		static PendingInvoke NextDue() {
			return invokes.Where(i => i.due <= clock + 1e-6).OrderBy(i => i.due).FirstOrDefault();
		}
	}

	public class Animator : Component {
		/// <summary>The state it last played.</summary>
		public string state { get; private set; }

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) {
			state = stateName;
		}
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Texture2D : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play() { }
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text;
	}

	public static class Resources {
		static Dictionary<string, Object[]> assets = new Dictionary<string, Object[]>();

		/// <summary>Host side: what the engine would import from a Resources folder at that path.</summary>
		public static void Add(string path, Object[] loaded) { assets[path] = loaded; }

		public static Object[] LoadAll(string path) {
			Object[] found;
			return assets.TryGetValue(path, out found) ? (Object[])found.Clone() : new Object[0];
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Debug {
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application {
		static List<string> scenes = new List<string>();
		static List<Action> builders = new List<Action>();
		static string pending;
		static string dataPath = Path.Combine(Path.GetTempPath(), "persistentDataPath");

		/// <summary>The index of the scene loaded last, in the order the host registered them.</summary>
		public static int loadedLevel { get; private set; }

		public static string persistentDataPath {
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}

		/// <summary>Host side: a scene of the build, made by a builder that creates its objects.</summary>
		public static void RegisterScene(string name, Action build) {
			scenes.Add(name);
			builders.Add(build);
		}

		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(string name) { pending = name; }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		internal static void LoadPendingLevel() {
			if (pending == null) return;
			int index = scenes.IndexOf(pending);
			pending = null;
			if (index < 0) throw new ArgumentException("No scene of that name was registered");
			foreach (var item in GameObject.all.Where(g => !g.kept).ToArray()) item.Destroy();
			loadedLevel = index;
			builders[index]();
		}
	}
}
