using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's world is one, as Unity's is: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh game and builds its objects as a level load builds them.</summary>
public abstract class Scene
{
	protected Scene() => Host.Reset();

	protected static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
	{
		var c = g.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	protected static GameObject Obj(string name, float x = 0f, float y = 0f, float z = 0f) =>
		new GameObject(name) { transform = { position = new Vector3(x, y, z) } };

	protected static AudioClip Clip(string name) => new AudioClip { name = name };

	protected static AudioSource Audio(GameObject g, string clip = null) => Add<AudioSource>(g, a => a.clip = clip == null ? null : Clip(clip));

	protected static Animation Anim(GameObject g, float length = 1f) =>
		Add<Animation>(g, a => a.clip = new AnimationClip { name = "clip", length = length });

	protected static Image Icon(string name) => Add<Image>(new GameObject(name), i => i.enabled = false);

	/// <summary>The Player, with a CharacterController and an empty inventory of 15 slots.</summary>
	protected static Inventry Player()
	{
		var p = new GameObject("Player") { tag = "Player" };
		Add<CharacterController>(p);
		return Add<Inventry>(p, i => i.Items = new int[15]);
	}

	protected static CameraControll MainCamera()
	{
		var g = new GameObject("Main Camera") { tag = "MainCamera" };
		return Add<CameraControll>(g, c => c.thiscam = Add<Camera>(g));
	}

	/// <summary>A collider with that tag, as the physics would hand it to a trigger.</summary>
	protected static Collider Body(string tag = "Player") => Add<Collider>(new GameObject(tag + " body") { tag = tag });

	protected static void Send(Component c, string message, object value = null) =>
		c.gameObject.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);

	protected static bool Heard(string clip) => Host.Said.Contains("sound: " + clip);

	protected static bool Has(string key) => PlayerPrefs.HasKey(key);
}
