// Stand-in for Unity (UnityEngine): not Unity's code, a plain replacement written from what the
// game's scripts call, so that they build and run here. Objects, components, messages, Invoke,
// Destroy, levels and PlayerPrefs work for real; the host (example/, tests/) builds each level's
// objects and runs the frames through Host. There are no assets, no rendering and no collision:
// the host sends the trigger and hit messages, and a CharacterController stops at the floor y = 0.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name;
		internal bool destroyed; // gone: compares equal to null
		internal bool doomed;    // Destroy was called: no more Start, messages or Invokes (this frame's Update still runs), gone at the frame's end

		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj, float t = 0f)
		{
			if (!obj) return;
			obj.doomed |= t <= 0f;
			Host.destroys.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var from = (GameObject)(Object)original;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in from.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.started = clone.awoken = false;
				copy.Attach(clone);
			}
			return (T)(Object)copy;
		}

		internal virtual void Kill() => destroyed = doomed = true;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf => active;

		public void SetActive(bool value)
		{
			active = value;
			if (value) Host.AwakeAll(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T { gameObject = this });

		internal Component Attach(Component c)
		{
			components.Add(c);
			if (active && !Host.loading) Host.Awake(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.active && g.name == name);

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (active && !doomed)
				foreach (var b in components.OfType<MonoBehaviour>().ToList())
					if (!b.doomed) received |= Host.Call(b, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		internal override void Kill()
		{
			base.Kill();
			foreach (var c in components.ToList()) c.Kill();
			Host.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));
	}

	/// <summary>Host side: what Unity does around the scripts, driven by the example and the tests.</summary>
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		internal static readonly List<(MonoBehaviour b, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static bool loading;
		internal static (string name, bool additive)? pendingLevel;
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>Builds each level's objects when it is loaded: Unity's scenes.</summary>
		public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>();
		/// <summary>The touches on the screen this frame.</summary>
		public static readonly List<Touch> Touches = new List<Touch>();
		/// <summary>Every line written to the standard output: sounds, levels, ads.</summary>
		public static readonly List<string> Said = new List<string>();

		public static void Print(string line)
		{
			Said.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>Forgets every object, save, touch and input, as a fresh start of the game.</summary>
		public static void Reset()
		{
			objects.Clear(); destroys.Clear(); invokes.Clear(); Levels.Clear(); Touches.Clear(); Said.Clear();
			pendingLevel = null;
			PlayerPrefs.DeleteAll();
			UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.values.Clear();
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Application.loadedLevelName = "";
			Screen.width = 800;
			Screen.height = 480;
		}

		/// <summary>Builds objects as a level load does: every component's Awake after all are built.</summary>
		public static void Load(Action build)
		{
			loading = true;
			try { build(); } finally { loading = false; }
			foreach (var g in objects.ToList()) if (g.active) AwakeAll(g);
		}

		internal static void AwakeAll(GameObject g)
		{
			foreach (var c in g.components.ToList()) if (!c.awoken) Awake(c);
		}

		internal static void Awake(Component c)
		{
			c.awoken = true;
			if (c is MonoBehaviour b) Call(b, "Awake", null);
		}

		/// <summary>Runs one frame of the given length in seconds.</summary>
		public static void Frame(float seconds = 1f / 60f)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Running()) if (!b.started && Runs(b)) { b.started = true; Call(b, "Start", null); }
			Each("Update");
			foreach (var i in invokes.Where(i => i.at <= Time.time).OrderBy(i => i.at).ToList())
			{
				invokes.Remove(i);
				if (!i.b.doomed && !i.b.gameObject.doomed) Call(i.b, i.method, null);
			}
			Each("LateUpdate");
			Each("OnGUI");
			foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
			{
				destroys.Remove(d);
				d.obj.Kill();
			}
			if (pendingLevel is (string level, bool additive))
			{
				pendingLevel = null;
				if (!additive)
				{
					foreach (var g in objects.Where(g => !g.kept).ToList()) g.Kill();
					Application.loadedLevelName = level;
				}
				Print((additive ? "level added: " : "level loaded: ") + level);
				if (Levels.TryGetValue(level, out var build)) Load(build);
			}
		}

		/// <summary>Runs frames of 1/60 s until the given seconds have passed.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60f); i++) Frame();
		}

		/// <summary>A finger put on the screen over a point of the world, then lifted: two frames.</summary>
		public static void Tap(Vector3 world)
		{
			Touches.Add(new Touch { phase = TouchPhase.Began, position = Camera.main.WorldToScreenPoint(world) });
			Frame();
			Touches[0] = new Touch { phase = TouchPhase.Ended, position = Touches[0].position };
			Frame();
			Touches.Clear();
		}

		static bool Runs(Behaviour b) => b.enabled && !b.doomed && !b.gameObject.doomed && b.gameObject.active;

		static List<MonoBehaviour> Running() => objects.Where(g => g.active).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		static void Each(string method)
		{
			foreach (var b in Running()) if (b.started && b.enabled) Call(b, method, null);
		}

		/// <summary>Calls the named method of a script, as Unity does by name; false when it has none.</summary>
		internal static bool Call(MonoBehaviour b, string name, object value)
		{
			var key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out var found))
			{
				var list = new List<MethodInfo>();
				for (var t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name));
				methods[key] = found = list.ToArray();
			}
			var m1 = found.FirstOrDefault(m => m.GetParameters().Length == 1 && value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
			var m0 = found.FirstOrDefault(m => m.GetParameters().Length == 0);
			if (m1 == null && m0 == null) return false;
			try { (m1 ?? m0).Invoke(b, m1 != null ? new[] { value } : null); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
			return true;
		}
	}
}
