// Stand-in for Unity (UnityEngine): the engine's parts that the scripts call, plain and own code.
// Sounds and levels are one line each on the standard output; nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in this dictionary for the process's life only; Unity's PlayerPrefs are written to
		/// storage and survive restarts.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0f;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteKey(string key) => values.Remove(key);
		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int targetFrameRate;
		/// <summary>At the end of the frame every object not kept by DontDestroyOnLoad is destroyed and the level is built.</summary>
		public static void LoadLevel(string name) => Host.pendingLevel = (name, false);
		/// <summary>
		/// Loads at the frame's end as LoadLevel does and returns nothing; Unity's returns an
		/// AsyncOperation and loads in the background.
		/// </summary>
		public static void LoadLevelAsync(string name) => LoadLevel(name);
		public static void LoadLevelAdditive(string name) => Host.pendingLevel = (name, true);
	}

	public static class QualitySettings { public static int vSyncCount; }

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480 and writable here; in Unity Screen.width and height are read-only
		/// and give the real window size.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		internal static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount => Host.Touches.Count;
		public static Touch GetTouch(int index) => Host.Touches[index];
	}

	public class Texture2D : Object { }

	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white;
		/// <summary>
		/// Draws nothing; Unity draws the texture when called from OnGUI.
		/// </summary>
		public static void DrawTexture(Rect position, Texture2D image) { }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		/// <summary>No hierarchy here: local angles are the world's.</summary>
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }
		public Vector3 forward => rotation * new Vector3(0f, 0f, 1f);
		public Vector3 right => rotation * new Vector3(1f, 0f, 0f);
		public Vector3 up => rotation * new Vector3(0f, 1f, 0f);
	}

	public enum CameraClearFlags { Skybox = 1, Color = 2, Depth = 3, Nothing = 4 }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	/// <summary>A simple perspective camera, 60 degrees high, from its transform.</summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public float farClipPlane = 1000f;
		static readonly float tan = (float)Math.Tan(Math.PI / 6);

		public static Camera main => Host.objects.Where(g => g.active && g.tag == "MainCamera")
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		/// <summary>The point at the screen's pixel (x, y), z units in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float aspect = (float)Screen.width / Screen.height;
			float sx = (p.x / Screen.width * 2f - 1f) * tan * aspect, sy = (p.y / Screen.height * 2f - 1f) * tan;
			return transform.position + transform.rotation * new Vector3(sx * p.z, sy * p.z, p.z);
		}

		public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, ScreenToWorldPoint(new Vector3(p.x, p.y, 1f)) - transform.position);

		internal Vector2 WorldToScreenPoint(Vector3 world)
		{
			Vector3 d = world - transform.position;
			float z = Vector3.Dot(d, transform.forward), aspect = (float)Screen.width / Screen.height;
			return new Vector2((Vector3.Dot(d, transform.right) / z / tan / aspect + 1f) / 2f * Screen.width,
				(Vector3.Dot(d, transform.up) / z / tan + 1f) / 2f * Screen.height);
		}
	}

	public class Collider : Component { }

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		const float Radius = 0.5f;

		/// <summary>The nearest collider whose position lies within 0.5 of the ray, inside the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (var c in Host.objects.Where(g => g.active).SelectMany(g => g.components).OfType<Collider>())
			{
				Vector3 to = c.transform.position - ray.origin;
				float along = Vector3.Dot(to, ray.direction);
				if (along < 0f || along > maxDistance || along >= hit.distance || (to - ray.direction * along).magnitude > Radius) continue;
				hit = new RaycastHit { collider = c, distance = along };
			}
			return hit.collider != null;
		}
	}

	/// <summary>Moves its transform; there is no level to collide with, so it stops at the floor y = 0.</summary>
	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			if (p.y < 0f) p.y = 0f;
			transform.position = p;
		}
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Rigidbody : Component { public bool isKinematic; }

	public class Light : Behaviour { public Color color = Color.white; }

	public class Canvas : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>
		/// Stays true until Stop, as nothing plays out; in Unity it turns false when the clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Host.Print("sound: " + (clip != null ? clip.name : gameObject.name)); }
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => Host.Print("sound: " + (clip != null ? clip.name : "none"));
	}

	public class AnimationClip : Object { public float length; }

	public class AnimationState
	{
		public float length, time, speed = 1f;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool isPlaying { get; private set; }
		/// <summary>
		/// A name with no state yet gets a new one, with the clip's length if the names match and 0
		/// otherwise; Unity's indexer gives null for a name the Animation lacks.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s
			: states[name] = new AnimationState { length = clip != null && clip.name == name ? clip.length : 0f };
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, float> values = new Dictionary<string, float>();
		public void SetBool(string name, bool value) => values[name] = value ? 1f : 0f;
		public void SetFloat(string name, float value) => values[name] = value;
		/// <summary>
		/// The trigger stays set until changed; Unity's Animator clears a trigger once a transition
		/// uses it.
		/// </summary>
		public void SetTrigger(string name) => values[name] = 1f;
		public bool GetBool(string name) => GetFloat(name) != 0f;
		public float GetFloat(string name) => values.TryGetValue(name, out var v) ? v : 0f;
	}
}
