// The start: does Unity's part and no more. It builds each level's objects with the fields that the
// Inspector would set, runs the frames, moves the pad, taps the screen and presses the buttons, all
// through the game's own scripts and the stand-ins in stubs/, and prints what the scripts changed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

// Reassigned each time a level's build lambda runs, so after every load these point at the newest
// objects.
GameStart title = null;
GameObject loadButton = null, itemPickup = null, door = null, savePoint = null, yes = null;
Inventry inventry = null;
Canvas savePanel = null;
save saver = null;

Host.Levels["title"] = () =>
{
	loadButton = new GameObject("LoadButton");
	// Inactive, so Find skips it and its scripts get no Awake, Start or Update until
	// SetActive(true).
	loadButton.SetActive(false);
	title = Add<GameStart>(new GameObject("GameStart"), g => { g.FLagsuu = 30; g.loadbutton = loadButton; });
};

Host.Levels["main1"] = () =>
{
	var uiAudio = Add<AudioSource>(new GameObject("UI_Audio"));
	var camera = new GameObject("Main Camera") { tag = "MainCamera" };
	var cam = Add<Camera>(camera);
	var player = new GameObject("Player") { tag = "Player" };
	player.SetActive(false); // Startscript turns the player and the pad on
	var pad = new GameObject("Pad");
	pad.SetActive(false);
	var body = Add<CharacterController>(player);
	var steps = Add<AudioSource>(player);
	inventry = Add<Inventry>(player, i => i.Items = new int[15]);
	var walk = Add<controller>(player, c =>
	{
		c.Controller = body; c.cam_trans = camera.transform; c.speed = 2f; c.audi = steps;
		c.StepSE1 = Clip("step on floor 1"); c.StepSE2 = Clip("step on floor 2");
		c.StepSE3 = Clip("step on ground 1"); c.StepSE4 = Clip("step on ground 2");
	});
	var marker = new GameObject("TouchMarker");
	marker.SetActive(false);
	Add<effectDestroy>(marker, e => e.DestroyTime = 0.5f);
	var orbit = Add<CameraControll>(camera, c => { c.target = player.transform; c.thiscam = cam; c.touchposi = marker; c.touchrange = 12f; });
	var itemButton = new GameObject("itemButton");
	var itemImage = Add<Image>(itemButton);
	var itemPress = Add<Button>(itemButton);
	var fadePanel = new GameObject("FADE");
	Add<fade>(fadePanel, f => { f.fadepanel = Add<Image>(fadePanel); f.itemimage = itemImage; f.itembutton = itemPress; });
	Add<Startscript>(new GameObject("Startscript"), s => { s.player = player; s.pad = pad; });
	foreach (var icon in new[] { "Lock", "UnLock" })
	{
		var g = new GameObject(icon);
		Add<Lock_Icon>(g, l => { l.lockicon = Add<Image>(g); l.lockicon.enabled = false; });
	}

	// The nested initializer sets position on the Transform the GameObject already made; transform
	// itself has no setter.
	itemPickup = new GameObject("Key") { transform = { position = new Vector3(1.5f, 0.5f, 7f) } };
	// Raycast hits a collider whose object's position lies within 0.5 of the ray; a tap's ray runs
	// through the tapped point, and the nearest such collider along it wins.
	Add<Collider>(itemPickup);
	Add<Items>(itemPickup, i => { i.GetItemNum = 1; i.FLAGnum = 1; i.audi = uiAudio; i.ItemGetSE = Clip("item get"); });

	door = new GameObject("Door") { transform = { position = new Vector3(0f, 1.5f, 9f) } };
	Add<Collider>(door);
	var doorAudio = Add<AudioSource>(door);
	var anim = Add<Animation>(door, a => a.clip = new AnimationClip { name = "DoorOpen", length = 1f });
	// Disabled, so Host gives it no Start or Update until it is enabled.
	var opener = Add<AnimationPlay>(door, a => { a.ani = anim; a.audi = doorAudio; a.SE = Clip("door creaks"); a.enabled = false; });
	Add<Lock>(door, l => { l.itemnum = 1; l.audi = doorAudio; l.LockSE = Clip("locked"); l.UnLockSE = Clip("unlocked"); l.Script = opener; });

	savePoint = new GameObject("SavePoint") { transform = { position = new Vector3(-1.5f, 0.5f, 7f) } };
	Add<Collider>(savePoint);
	Add<SavePoint>(savePoint, s => { s.audi = uiAudio; s.SE = Clip("save point"); });
	var light = new GameObject("LightButton");
	var panel = new GameObject("SavePanel");
	savePanel = Add<Canvas>(panel, c => c.enabled = false);
	yes = UiButton("YesButton");
	var no = UiButton("NoButton");
	Add<SavePanel>(panel, s =>
	{
		s.itembuttonimage = itemImage; s.itembutton = itemPress; s.thisCanvas = savePanel; s.Script = orbit;
		s.flimage = Add<Image>(light); s.flbutton = Add<Button>(light); s.YesButton = yes; s.NoButton = no;
		s.nend1 = Add<NendUnityPlugin.AD.NendAdBanner>(panel); s.nend2 = Add<NendUnityPlugin.AD.NendAdBanner>(panel);
	});
	saver = Add<save>(yes, s => { s.itemScript = inventry; s.FLag = new bool[30]; s.PlayerPosi = player.transform; });
};

Step("Unity starts the game at the title");
Application.LoadLevel("title");
// LoadLevel only marks the load: this frame builds the title and runs Awake at its end, and Start
// waits for the next frame.
Host.Frame();
Say("load button shown: " + loadButton.activeSelf);

Step("New Game is pressed");
title.gameObject.SendMessage("NewGame");
while (Application.loadedLevelName != "main1") Host.Frame();
// The loop stops on the frame whose end builds main1 and runs its Awakes; this frame gives the new
// scripts Start and a first Update.
Host.Frame();
Say("player at " + Pos("Player") + ", camera at " + Pos("Main Camera"));

Step("the pad is pushed forward for 1.5 s");
CrossPlatformInputManager.SetAxis("Vertical", 1f);
// Math.Round(1.5 × 60) = 90 frames of 1/60 s with the axis at 1.
Host.Run(1.5f);
CrossPlatformInputManager.SetAxis("Vertical", 0f);
Host.Frame();
Say("player at " + Pos("Player") + ", camera at " + Pos("Main Camera"));

Step("the door is tapped without its key");
// Two frames: a Began touch at the point's screen position, then an Ended one there.
Host.Tap(door.transform.position);
Say("Lock icon shown: " + GameObject.Find("Lock").GetComponent<Image>().enabled);
// 36 frames: at timeScale 1, Time.time moves 0.6 s, which is what Invoke and Destroy timers
// compare.
Host.Run(0.6f);
Say("Lock icon shown 0.6 s later: " + GameObject.Find("Lock").GetComponent<Image>().enabled);

Step("the key is tapped");
Host.Tap(itemPickup.transform.position);
// The bool cast turns false once the key has been destroyed at a frame's end.
Say("items held: " + Held() + "; key still there: " + (bool)itemPickup + "; flags: " + Flags());

Step("the door is tapped twice");
Host.Tap(door.transform.position);
Say("UnLock icon shown: " + GameObject.Find("UnLock").GetComponent<Image>().enabled);
Host.Tap(door.transform.position);
// The state, whether made here or earlier by the indexer, takes length 1 from the clip, whose name
// matches.
var state = door.GetComponent<Animation>()["DoorOpen"];
Say("door animation playing: " + door.GetComponent<Animation>().isPlaying + ", speed " + state.speed);

Step("the save point is tapped, Yes is pressed and the panel closed");
Host.Tap(savePoint.transform.position);
Say("panel open: " + savePanel.enabled + ", time scale " + Time.timeScale + ", Yes button shown: " + yes.GetComponent<Image>().enabled);
// Every script on the Yes object that has a Save method is called, saver among them.
saver.gameObject.SendMessage("Save");
savePanel.enabled = false;
Host.Frame();
// Missing keys read back as 0 or an empty string, so HasKey is what tells an absent save from
// zeros.
Say("saved: scene " + PlayerPrefs.GetString("SceneNameSave") + ", position (" + PlayerPrefs.GetFloat("posi_x") + ", "
	+ PlayerPrefs.GetFloat("posi_y") + ", " + PlayerPrefs.GetFloat("posi_z") + "), FLAG_SAVE1 " + PlayerPrefs.HasKey("FLAG_SAVE1")
	+ ", ITEM1 " + PlayerPrefs.HasKey("ITEM1") + "; time scale " + Time.timeScale);

Step("back to the title");
Application.LoadLevel("title");
// The first frame still updates the old level, then swaps in the title; the second starts the
// title's scripts.
Host.Frame();
Host.Frame();
Say("load button shown: " + loadButton.activeSelf);

Step("Load Game is pressed");
title.gameObject.SendMessage("LoadGame");
while (Application.loadedLevelName != "main1") Host.Frame();
// As at the title, these frames run Start and then a second Update for the rebuilt level.
Host.Frame();
Host.Frame();
// itemPickup now names the Key of the second build.
Say("player at " + Pos("Player") + "; items held: " + Held() + "; key still there: " + (bool)itemPickup + "; flags: " + Flags());

// Runs set after AddComponent; during a level build Awake waits for Host.Load, so Awake sees these
// fields, but on an active object outside a build Awake runs first.
static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
{
	var c = g.AddComponent<T>();
	set?.Invoke(c);
	return c;
}

static AudioClip Clip(string name) => new AudioClip { name = name };

static GameObject UiButton(string name)
{
	var g = new GameObject(name);
	// Text, Button and Image share one object, so GetComponent<Image>() on it finds this Image.
	Add<UIbutton>(g, u => { u.te = Add<Text>(g); u.bu = Add<Button>(g); u.im = Add<Image>(g); });
	return g;
}

static void Step(string what) => Console.WriteLine("\n== " + what);
static void Say(string what) => Console.WriteLine("   " + what);
// Find sees active objects only; an unknown name gives null and a NullReferenceException here.
static string Pos(string name) => GameObject.Find(name).transform.position.ToString();
// Pairs counts with slots and keeps those above zero: Items {0, 1, 0, ...} gives "slot 1 x1", all
// zeros give "none".
string Held() => string.Join(", ", inventry.Items.Select((n, i) => (n, i)).Where(x => x.n > 0).Select(x => "slot " + x.i + " x" + x.n).DefaultIfEmpty("none"));
// Checks only whether FLAG0 to FLAG29 exist, not their values.
static string Flags() => string.Join(", ", Enumerable.Range(0, 30).Where(i => PlayerPrefs.HasKey("FLAG" + i)).Select(i => "FLAG" + i).DefaultIfEmpty("none"));
