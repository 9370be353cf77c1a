/*
 * Drives the game's scripts through whole player tasks, one xUnit test per task. Each test builds
 * its objects inside a Host.Load builder or a Host.Levels entry, then steps time with Host.Frame
 * and Host.Run. Results are read from component state, PlayerPrefs keys, the loaded level name and
 * the Host.Said log, where played clips appear as "sound: name" and ads as "ad: ..." lines.
 * Scene's constructor resets the host before each test. PlayerPrefs keys set before a load are
 * there for the scripts to read while the level builds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager;

/// <summary>One test a job of shared/jobs.md, through the scripts as a level joins them.</summary>
public class JobTests : Scene
{
	[Fact]
	public void Title_screen_shows_load_fades_and_starts_a_new_game()
	{
		// A save key exists, so the title screen is expected to reveal the load button; NewGame
		// later must delete this key.
		PlayerPrefs.SetString("SceneNameSave", "main3");
		GameObject load = null;
		GameStart start = null;
		Image fade = null;
		Host.Load(() =>
		{
			load = new GameObject("LoadButton");
			// Starts hidden, so the assertion after the first frame proves GameStart turned it on.
			load.SetActive(false);
			start = Add<GameStart>(new GameObject("Title"), g => g.loadbutton = load);
			fade = Add<Image>(new GameObject("Fade"), i => i.color = Color.black);
			Add<titlefade>(fade.gameObject, t => t.fade = fade);
		});
		// After 0.5 s the black fade is at alpha 0.5, so it falls from 1 at one unit per second.
		Host.Frame(0.5f);
		Assert.True(load.activeSelf);
		Assert.Equal(0.5f, fade.color.a, 3);
		// By 3 s in total the fade has finished, and the Image is expected to be switched off, not
		// just transparent.
		Host.Run(2.5f);
		Assert.False(fade.enabled);
		// Fade must re-enable the Image itself, since the finished title fade left it disabled.
		Send(fade, "Fade");
		Host.Frame(0.5f);
		Assert.True(fade.enabled);
		Assert.Equal(0.7f, fade.color.a, 3);

		// NewGame clears the save key at once, then waits before loading: nothing is loaded at 0.9
		// s and main1 is loaded by 1.1 s.
		Send(start, "NewGame");
		Assert.False(Has("SceneNameSave"));
		Host.Run(0.9f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("main1", Application.loadedLevelName);

		// RESET is checked in a fresh load: FLAG1, set beforehand, must be gone after its first
		// frame.
		PlayerPrefs.SetInt("FLAG1", 1);
		Host.Load(() => new GameObject("Reset").AddComponent<RESET>());
		Host.Frame();
		Assert.False(Has("FLAG1"));
	}

	[Fact]
	public void Walking_follows_the_pad_and_the_camera_with_gravity_and_footsteps()
	{
		controller walk = null;
		Host.Load(() =>
		{
			// The camera faces +x (yaw 90°), so Vertical input of 1 must move the player along x,
			// not z: speed 2 × 0.2 s = 0.4 on x and 0 on z.
			var cam = new GameObject("Main Camera") { transform = { rotation = Quaternion.Euler(0f, 90f, 0f) } };
			var p = Obj("Player", 0f, 20f, 0f);
			walk = Add<controller>(p, c =>
			{
				c.Controller = Add<CharacterController>(p); c.cam_trans = cam.transform; c.speed = 2f; c.audi = Add<AudioSource>(p);
				c.StepSE1 = Clip("floor1"); c.StepSE2 = Clip("floor2"); c.StepSE3 = Clip("ground1"); c.StepSE4 = Clip("ground2");
			});
		});
		SetAxis("Vertical", 1f);
		Host.Frame(0.2f);
		Assert.Equal(0.4f, walk.transform.position.x, 3);
		Assert.Equal(0f, walk.transform.position.z, 3);
		// One 0.2 s frame of falling from y 20 is expected to drop 9.81 × 40 × 0.04 ≈ 15.70,
		// leaving y ≈ 4.30; changing the gravity factor or how it scales with frame time breaks
		// this.
		Assert.Equal(20f - 9.81f * 40f * 0.04f, walk.transform.position.y, 3);
		Host.Frame(0.2f);
		// A hit with a ground-tagged object switches the footstep set; a ground clip reaches the
		// log only after this message.
		Send(walk, "OnControllerColliderHit", new ControllerColliderHit { gameObject = new GameObject("Floor") { tag = "ground" } });
		for (int i = 0; i < 4; i++) Host.Frame(0.2f);
		// Six frames in all give exactly these three step sounds in this order, so the step
		// interval and the clip order within a set are both pinned here.
		Assert.Equal(new[] { "sound: floor1", "sound: floor2", "sound: ground1" }, Host.Said);
	}

	[Fact]
	public void Animated_player_walks_or_runs_by_stick_deflection()
	{
		PlayerController hero = null;
		Host.Load(() =>
		{
			var p = new GameObject("Hero");
			hero = Add<PlayerController>(p, c =>
			{
				c.Ani = Add<Animator>(p); c.Controller = Add<CharacterController>(p);
				c.cam_trans = new GameObject("Cam").transform; c.speed = 1f; c.runspeed = 4f;
			});
		});
		// Half deflection: the Animator Speed float mirrors the stick value 0.5, and the gured
		// button sets the gured bool in the same frame.
		SetAxis("Vertical", 0.5f);
		SetButtonDown("gured");
		Host.Frame(0.1f);
		Assert.Equal(0.5f, hero.Ani.GetFloat("Speed"));
		Assert.True(hero.Ani.GetBool("gured"));
		Host.Frame(0.1f);
		// After two 0.1 s frames z is 0.1: one frame of walking at speed 1 and none at running
		// speed.
		Assert.Equal(0.1f, hero.transform.position.z, 3);
		SetAxis("Vertical", 1f);
		Host.Frame(0.1f);
		Host.Frame(0.1f);
		// The two full-deflection frames add 0.5, which splits as 0.1 (speed 1 × 0.1 s) plus 0.4
		// (runspeed 4 × 0.1 s), so the first frame after the stick change still moves at walking
		// speed.
		Assert.Equal(0.6f, hero.transform.position.z, 3);
		SetAxis("Vertical", 0f);
		SetButtonUp("gured");
		// Releasing the stick and the button resets Speed to 0 and the gured bool to false within
		// one frame.
		Host.Frame(0.1f);
		Assert.Equal(0f, hero.Ani.GetFloat("Speed"));
		Assert.False(hero.Ani.GetBool("gured"));
	}

	[Fact]
	public void Camera_orbits_by_the_pad_and_a_tap_acts_on_the_tapped_object()
	{
		CameraControll cam = null;
		GameObject box = null;
		Host.Load(() =>
		{
			var marker = new GameObject("Marker");
			marker.SetActive(false);
			cam = MainCamera();
			// Checked right after the load, before any frame: the 4:3 view is pillarboxed to 0.8
			// of this window's width.
			Add<AspectUtility>(cam.gameObject);
			cam.target = new GameObject("Hero").transform;
			cam.touchposi = marker;
			cam.touchrange = 10f;
			box = Obj("Box", 0f, 1f, 5f);
			Add<Collider>(box);
			Add<touch_Flag_on>(box, t => t.Flagnum = 7);
		});
		Assert.Equal(0.8f, cam.thiscam.rect.width, 3);
		// The first frame sets the default pitch of 10, the colour clear and the 25-unit far
		// plane, which main4 later replaces with the skybox and 50.
		Host.Frame();
		Assert.Equal(10f, cam.y);
		Assert.Equal(CameraClearFlags.Color, cam.thiscam.clearFlags);
		Assert.Equal(25f, cam.thiscam.farClipPlane);
		SetAxis("Mouse X", 1f);
		SetAxis("Mouse Y", -1f);
		// Pad input turns the orbit at 3 degrees per unit per second: Mouse X 1 for 0.5 s adds 1.5
		// to x, and Mouse Y −1 adds 1.5 to y, so the Y axis is inverted.
		Host.Frame(0.5f);
		Assert.Equal(1.5f, cam.x, 3);
		Assert.Equal(11.5f, cam.y, 3);
		// The hero sits at the origin, so the camera's position is the (0, 2, −2) offset rotated
		// by pitch and yaw; only z is compared.
		var expected = Quaternion.Euler(11.5f, 1.5f, 0f) * new Vector3(0f, 2f, -2f);
		Assert.Equal(expected.z, cam.transform.position.z, 3);
		// A huge downward value must clamp pitch at 65 rather than overshoot.
		SetAxis("Mouse Y", -100f);
		Host.Frame(0.5f);
		Assert.Equal(65f, cam.y);
		// Axes are zeroed so the tap below is not mixed with orbiting.
		SetAxis("Mouse X", 0f);
		SetAxis("Mouse Y", 0f);

		// The box at z 5 lies within the touch range of 10; tapping it must set FLAG7 through
		// touch_Flag_on and spawn a copy of the inactive marker.
		Host.Tap(box.transform.position);
		Assert.True(Has("FLAG7"));
		Assert.NotNull(GameObject.Find("Marker(Clone)"));

		// The camera must survive the load so the same component can be checked against main4's
		// settings.
		Object.DontDestroyOnLoad(cam.gameObject);
		Application.LoadLevel("main4");
		// Two frames pass before the check, since main4's settings are expected only after the new
		// level has run.
		Host.Frame();
		Host.Frame();
		Assert.Equal(CameraClearFlags.Skybox, cam.thiscam.clearFlags);
		Assert.Equal(50f, cam.thiscam.farClipPlane);
	}

	[Fact]
	public void Items_are_picked_up_shown_in_the_panel_and_the_light_switched()
	{
		// The stored value is not copied into the slot: 3 in ITEM3 becomes 1 in Items[3].
		PlayerPrefs.SetInt("ITEM3", 3);
		Inventry inv = null;
		GameObject pickup = null;
		GameObject[] panels = null;
		Image lightImage = null;
		Light torch = null;
		Host.Load(() =>
		{
			inv = Player();
			pickup = new GameObject("Torch");
			Add<Items>(pickup, i => { i.GetItemNum = 2; i.FLAGnum = 9; i.audi = Audio(pickup); i.ItemGetSE = Clip("get"); });
			panels = Enumerable.Range(0, 15).Select(i => new GameObject("panel" + i)).ToArray();
			Add<Itempanel>(new GameObject("ItemPanel"), p => { p.ItemPanels = panels; p.script = inv; });
			var b = new GameObject("LightButton");
			torch = Add<Light>(new GameObject("Flashlight"));
			Add<FlashLight>(b, f => { f.button1 = lightImage = Add<Image>(b); f.button2 = Add<Button>(b); f.script = inv; });
			Add<Light_swich>(b, s => { s.kaityuudennki = torch; s.audi = Audio(b); s.SE = Clip("click"); });
		});
		Assert.Equal(1, inv.Items[3]);
		// Without the torch item, the light button's image stays off after the first frame.
		Host.Frame();
		Assert.False(lightImage.enabled);

		// Picking up fills slot 2 (GetItemNum), sets FLAG9, plays the pickup clip and destroys the
		// pickup; the light button only appears on the following frame.
		pickup.SendMessage("action");
		Host.Frame();
		Assert.Equal(1, inv.Items[2]);
		Assert.True(Has("FLAG9") && Heard("get"));
		Assert.False(pickup);
		Assert.True(lightImage.enabled);

		// Opening the panel pauses the game. Inactive panels map to index 0 and are filtered out,
		// so this check cannot see panel 0; it expects exactly slots 2 and 3 shown.
		GameObject.Find("ItemPanel").SendMessage("ItemPanelClick");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(new[] { 2, 3 }, panels.Select((p, i) => p.activeSelf ? i : 0).Where(i => i > 0));
		// toziru closes the panel and must restore normal time.
		GameObject.Find("ItemPanel").SendMessage("toziru");
		Assert.Equal(1f, Time.timeScale);

		// Each Light_Swich message toggles the flashlight: the first turns it off, the second
		// turns it back on with the click clip.
		GameObject.Find("LightButton").SendMessage("Light_Swich");
		Assert.False(torch.enabled);
		GameObject.Find("LightButton").SendMessage("Light_Swich");
		Assert.True(torch.enabled && Heard("click"));
	}

	[Fact]
	public void A_lock_shows_its_hint_without_the_item_and_opens_with_it()
	{
		Inventry inv = null;
		Lock door = null;
		AnimationPlay opener = null;
		Image hint = null;
		Host.Load(() =>
		{
			inv = Player();
			var g = new GameObject("Door");
			var audi = Audio(g);
			opener = Add<AnimationPlay>(g, a => { a.ani = Anim(g); a.audi = audi; a.enabled = false; });
			door = Add<Lock>(g, l => { l.itemnum = 4; l.audi = audi; l.LockSE = Clip("locked"); l.UnLockSE = Clip("unlocked"); l.Script = opener; });
			// Lock_Icon hides the Lock hint again; the UnLock icon has no such script.
			hint = Icon("Lock");
			Add<Lock_Icon>(hint.gameObject, l => l.lockicon = hint);
			Icon("UnLock");
		});
		// Without item 4 the lock only hints and plays the locked clip; the disabled opener stays
		// disabled.
		Send(door, "action");
		Assert.True(hint.enabled && Heard("locked"));
		Assert.False(opener.enabled);
		// The hint hides between 0.45 and 0.55 s, about half a second after the try.
		Host.Run(0.45f);
		Assert.True(hint.enabled);
		Host.Run(0.1f);
		Assert.False(hint.enabled);

		// With slot 4 filled, the next action enables the opener, shows the UnLock icon and
		// destroys the Lock's object, while the item is kept rather than used up.
		inv.Items[4] = 1;
		Send(door, "action");
		Host.Frame();
		Assert.True(opener.enabled && Heard("unlocked"));
		Assert.True(GameObject.Find("UnLock").GetComponent<Image>().enabled);
		Assert.False(door);
		Assert.Equal(1, inv.Items[4]);
	}

	[Fact]
	public void An_animated_object_plays_forward_then_back_after_its_wait()
	{
		AnimationPlay door = null;
		Host.Load(() =>
		{
			var g = new GameObject("Door");
			door = Add<AnimationPlay>(g, a => { a.ani = Anim(g, 2f); a.audi = Audio(g); a.SE = Clip("creak"); });
		});
		// With a 2 s clip, a press starts it forward at speed 1.
		Host.Frame();
		Send(door, "action");
		var state = door.ani["clip"];
		Assert.True(door.ani.isPlaying && Heard("creak"));
		Assert.Equal(1f, state.speed);
		// At 1.5 s the clip is still playing, so a second press changes nothing.
		Host.Run(1.5f);
		Send(door, "action");
		Assert.Equal(1f, state.speed);
		// At 2.1 s the forward run is over; the next press plays it backward from its end (speed
		// −1, time 2).
		Host.Run(0.6f);
		Send(door, "action");
		Assert.Equal(-1f, state.speed);
		Assert.Equal(2f, state.time);
	}

	[Fact]
	public void Pressing_the_buttons_in_order_opens_the_lattice()
	{
		system board = null;
		Animation lattice = null;
		GameObject[] keys = null;
		Host.Load(() =>
		{
			var gate = new GameObject("Lattice");
			lattice = Anim(gate, 0.5f);
			// The gate opens through AnimationPlay_ivent when system reaches the end of its
			// sequence.
			Add<AnimationPlay_ivent>(gate, a => { a.ani = lattice; a.audi = Audio(gate); a.SE = Clip("gate"); });
			board = Add<system>(new GameObject("System"), s => s.tetugousi = gate);
			keys = new[] { 1, 2, 3 }.Select(n =>
			{
				var k = new GameObject("Key" + n);
				Add<button>(k, b => { b.ani = Anim(k, 0.2f); b.i = n; b.System = board.gameObject; b.audi = Audio(k); });
				return k;
			}).ToArray();
		});
		Host.Run(1f);
		// The code is 1, 2, 3, 2, 1, 3: after the first five correct presses the lattice stays
		// closed.
		foreach (var n in new[] { 1, 2, 3, 2, 1 }) keys[n - 1].SendMessage("action");
		Assert.False(lattice.isPlaying);
		keys[2].SendMessage("action");
		// The last press leaves the counter at 12 and plays the gate animation with its clip.
		Assert.Equal(12, board.i);
		Assert.True(lattice.isPlaying && Heard("gate"));
	}

	[Fact]
	public void A_close_up_pauses_on_top_and_its_back_button_restores_play()
	{
		touch_scene desk = null;
		Image itemImage = null;
		CameraControll cam = null;
		// Host.Levels maps the close-up scene name to a builder, so touch_scene's load of closeup
		// builds this object. Desk still existing afterwards shows the close-up is added to the
		// level rather than replacing it.
		Host.Levels["closeup"] = () => Add<Destroy_scene>(new GameObject("CloseUp"), d => d.SE = Clip("back"));
		Host.Load(() =>
		{
			cam = MainCamera();
			Audio(new GameObject("UI_Audio"));
			var ib = new GameObject("itemButton");
			itemImage = Add<Image>(ib);
			Add<Button>(ib);
			var g = new GameObject("Desk");
			desk = Add<touch_scene>(g, t => { t.Scene_name = "closeup"; t.audi = Audio(g); t.SE = Clip("look"); });
		});
		Host.Frame();
		// The look action pauses time and turns off both the item button image and the orbit
		// camera while the close-up is open.
		Send(desk, "action");
		Host.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.False(itemImage.enabled || cam.enabled);
		Assert.NotNull(GameObject.Find("CloseUp"));
		Assert.NotNull(GameObject.Find("Desk"));

		Host.Frame();
		// Click on the close-up resumes time, re-enables the item button and the camera, plays the
		// back clip and removes the close-up.
		GameObject.Find("CloseUp").SendMessage("Click");
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(itemImage.enabled && cam.enabled && Heard("back"));
		Assert.Null(GameObject.Find("CloseUp"));
	}

	[Fact]
	public void A_save_point_opens_the_panel_and_saves_the_game()
	{
		// A saved flag 2 must be copied into FLAG2 when main2 starts, keeping its stored value 2.
		PlayerPrefs.SetInt("FLAG_SAVE2", 2);
		Inventry inv = null;
		Canvas canvas = null;
		SavePanel panel = null;
		Image itemImage = null, yesImage = null;
		save saver = null;
		Host.Levels["main2"] = () =>
		{
			var cam = MainCamera();
			inv = Player();
			inv.transform.position = new Vector3(1f, 0f, 2f);
			var point = new GameObject("SavePoint");
			Add<SavePoint>(point, s => { s.audi = Audio(point); s.SE = Clip("chime"); });
			var g = new GameObject("SavePanel");
			canvas = Add<Canvas>(g, c => c.enabled = false);
			var yes = new GameObject("Yes");
			Add<UIbutton>(yes, u => { u.te = Add<Text>(yes); u.bu = Add<Button>(yes); u.im = yesImage = Add<Image>(yes, i => i.enabled = false); });
			panel = Add<SavePanel>(g, s =>
			{
				s.thisCanvas = canvas; s.itembuttonimage = itemImage = Add<Image>(point); s.itembutton = Add<Button>(point);
				s.flimage = Add<Image>(g); s.flbutton = Add<Button>(g); s.Script = cam; s.YesButton = yes; s.NoButton = yes;
				// One banner fills both ad slots; opening the panel is expected to log both a
				// banner and an interstitial.
				s.nend1 = Add<NendUnityPlugin.AD.NendAdBanner>(g); s.nend2 = s.nend1;
			});
			saver = Add<save>(yes, s => { s.itemScript = inv; s.FLag = new bool[10]; s.PlayerPosi = inv.transform; });
		};
		Application.LoadLevel("main2");
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("FLAG2"));

		// The save point pauses the game, hides the item button, disables the camera script and
		// enables the Yes button's image, with the chime and both ad lines in the log.
		GameObject.Find("SavePoint").SendMessage("action");
		Host.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.False(itemImage.enabled || panel.Script.enabled);
		Assert.True(yesImage.enabled && Heard("chime"));
		Assert.Contains("ad: banner shown", Host.Said);
		Assert.Contains("ad: interstitial shown", Host.Said);

		// Slot 5 and FLAG7 are set just before saving; the save must copy them, and slot 4, left
		// at 0, must not be written.
		inv.Items[5] = 1;
		PlayerPrefs.SetInt("FLAG7", 7);
		// Save stores the level name and the player's position (1, 0, 2) as posi_x, posi_y and
		// posi_z, and copies FLAG7 into FLAG_SAVE7 with its value.
		Send(saver, "Save");
		Assert.Equal("main2", PlayerPrefs.GetString("SceneNameSave"));
		Assert.Equal(new[] { 1f, 0f, 2f }, new[] { "x", "y", "z" }.Select(a => PlayerPrefs.GetFloat("posi_" + a)));
		Assert.Equal(7, PlayerPrefs.GetInt("FLAG_SAVE7"));
		Assert.True(Has("FLAG_SAVE2") && Has("ITEM5"));
		Assert.False(Has("ITEM4"));

		// Disabling the canvas from outside is enough: on the next frame SavePanel resumes time,
		// restores the item button and camera, and disables itself.
		canvas.enabled = false;
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(itemImage.enabled && panel.Script.enabled);
		Assert.False(panel.enabled);
	}

	[Fact]
	public void Saved_flags_change_the_world()
	{
		GameObject wall = null, door = null, doorOpen = null, oldRoom = null, newRoom = null;
		Host.Load(() =>
		{
			wall = new GameObject("Wall");
			// Several scripts watch flag 3: the wall's Flag_Destroy, the rubble's flag_instant
			// spawning the inactive dust, and the knocking door's swap of closed for open.
			Add<Flag_Destroy>(wall, f => f.FLAGnum = 3);
			var effect = new GameObject("Dust");
			effect.SetActive(false);
			Add<effectDestroy>(effect, e => e.DestroyTime = 1f);
			Add<flag_instant>(new GameObject("Rubble"), f => { f.effect = effect; f.Flagnum = 3; });
			door = new GameObject("Door");
			doorOpen = new GameObject("DoorOpen");
			doorOpen.SetActive(false);
			Add<door_dondon>(new GameObject("Knocking"), d => { d.obj1 = door; d.obj2 = doorOpen; });
			Add<touch_Flag_on>(new GameObject("Switch"), t => t.Flagnum = 3);
			oldRoom = new GameObject("Old");
			newRoom = new GameObject("New");
			newRoom.SetActive(false);
			Add<Flag_objactive>(new GameObject("Swap"), f => { f.obj1 = oldRoom; f.obj2 = newRoom; });
			Add<flag_on>(new GameObject("Timer"), f => { f.Flagnum = 6; f.time = 2f; });
		});
		Host.Frame();
		// The switch writes FLAG3 with value 3; one frame later every watcher asserted below has
		// reacted.
		GameObject.Find("Switch").SendMessage("action");
		Host.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("FLAG3"));
		Assert.False(wall);
		Assert.False(door.activeSelf);
		Assert.True(doorOpen.activeSelf);
		Assert.NotNull(GameObject.Find("Dust(Clone)"));
		// The spawned dust copy destroys itself after its DestroyTime of 1 s.
		Host.Run(1.1f);
		Assert.Null(GameObject.Find("Dust(Clone)"));

		// ivent starts flag_on's 2 s timer: the room swap has not happened at 1.9 s and has by 2.1
		// s.
		GameObject.Find("Timer").SendMessage("ivent");
		Host.Run(1.9f);
		Assert.True(oldRoom.activeSelf);
		Host.Run(0.2f);
		Assert.False(oldRoom.activeSelf);
		Assert.True(newRoom.activeSelf);
	}

	[Fact]
	public void A_caught_player_dies_sees_the_game_over_panel_and_returns_to_title()
	{
		controller walk = null;
		Dead dead = null;
		Image panel = null;
		monsta2 monster = null;
		Host.Load(() =>
		{
			var cam = MainCamera();
			dead = Add<Dead>(cam.gameObject, d => d.enabled = false);
			var p = Player();
			walk = Add<controller>(p.gameObject, c => { c.Controller = p.GetComponent<CharacterController>(); c.cam_trans = cam.transform; });
			var goc = new GameObject("GOC");
			panel = Add<Image>(goc, i => { i.enabled = false; i.color = new Color(0f, 0f, 0f, 0f); });
			Add<GOC>(goc, g => { g.fadepanel = panel; g.te = Add<Text>(goc); g.audi = Audio(goc, "scream"); });
			new GameObject("itemButton");
			var m = Obj("Monster", 0f, 0f, 10f);
			monster = Add<monsta2>(m, s => { s.audi = Audio(m); s.ani = Add<Animator>(m); s.anime = Anim(m); s.time = 1f; s.steptime = 1f; });
		});
		Host.Frame();
		// The player's CharacterController entering the monster's trigger starts the kill
		// sequence.
		Send(monster, "OnTriggerEnter", walk.GetComponent<CharacterController>());
		// After 1 s control is gone, the death camera is on and the item button destroyed. The
		// attack animation is set, and the monster has moved toward the player from z 10.
		Host.Run(1f);
		Assert.False(walk.enabled);
		Assert.True(dead.enabled);
		Assert.Null(GameObject.Find("itemButton"));
		Assert.True(monster.ani.GetBool("attack"));
		Assert.True(monster.transform.position.z < 10f);
		// One more second tips the camera past 80 degrees of pitch and shows the game-over panel;
		// the scream must be logged exactly once.
		Host.Run(1f);
		Assert.True(dead.transform.eulerAngles.x > 80f);
		Assert.True(panel.enabled);
		Assert.Single(Host.Said, "sound: scream");
		// By 10 s in total the game is back at the title level.
		Host.Run(8f);
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void Startscript_starts_the_level_and_a_door_fades_into_the_next()
	{
		GameObject player = null, pad = null;
		Image fadePanel = null, itemImage = null;
		AnimationPlay_scenechange door = null;
		Host.Load(() =>
		{
			var cam = MainCamera();
			// The camera, player, pad and controller all start disabled or inactive, so the first
			// frame's assertions show Startscript and fade turning them on.
			cam.enabled = false;
			player = new GameObject("Player");
			player.SetActive(false);
			pad = new GameObject("Pad");
			pad.SetActive(false);
			Add<controller>(player, c => { c.Controller = Add<CharacterController>(player); c.cam_trans = cam.transform; c.enabled = false; });
			var fade = new GameObject("FADE");
			Add<fade>(fade, f => { f.fadepanel = fadePanel = Add<Image>(fade); f.itemimage = itemImage = Add<Image>(fade, i => i.enabled = false); f.itembutton = Add<Button>(fade); });
			Add<Startscript>(new GameObject("Start"), s => { s.player = player; s.pad = pad; });
			var g = new GameObject("Door");
			door = Add<AnimationPlay_scenechange>(g, a => { a.ani = Anim(g); a.audi = Audio(g); a.SceneName = "main2"; });
		});
		// After 0.5 s the fade panel is at alpha 0.75, falling from 1 at 0.5 per second; it is
		// disabled within five more seconds.
		Host.Frame(0.5f);
		Assert.True(player.activeSelf && pad.activeSelf && itemImage.enabled);
		Assert.True(player.GetComponent<controller>().enabled && GameObject.Find("Main Camera").GetComponent<CameraControll>().enabled);
		Assert.Equal(0.75f, fadePanel.color.a, 3);
		Host.Run(5f);
		Assert.False(fadePanel.enabled);

		// The door action shows the panel at alpha 0, hides the item button, stops the controller
		// and plays the door animation.
		Send(door, "action");
		Assert.True(fadePanel.enabled && fadePanel.color.a == 0f);
		Assert.False(itemImage.enabled || player.GetComponent<controller>().enabled);
		Assert.True(door.ani.isPlaying);
		// The fade rises at one unit per second (0.6 at 0.6 s), and main2 loads between 0.6 and
		// 0.8 s.
		Host.Run(0.6f);
		Assert.Equal(0.6f, fadePanel.color.a, 3);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("main2", Application.loadedLevelName);
	}

	[Fact]
	public void Reaching_the_end_stops_control_and_the_clear_screen_leads_to_title()
	{
		controller walk = null;
		Image image = null;
		Canvas canvas = null;
		Host.Load(() =>
		{
			MainCamera();
			var p = Player();
			walk = Add<controller>(p.gameObject, c => { c.Controller = p.GetComponent<CharacterController>(); c.cam_trans = p.transform; });
			var g = new GameObject("Goal");
			Add<clear>(g, c => c.audi = Audio(g, "fanfare"));
			canvas = Add<Canvas>(g, c => c.enabled = false);
			image = Add<Image>(g, i => i.color = new Color(1f, 1f, 1f, 0f));
			Add<Clear_ivent>(g, c => { c.can = canvas; c.ima = image; c.te = Add<Text>(g); });
		});
		Host.Frame();
		// Entering the goal trigger stops the player at once; the clear canvas and fanfare follow
		// between 0.9 and 1.1 s.
		Send(GameObject.Find("Goal").GetComponent<clear>(), "OnTriggerEnter", walk.GetComponent<CharacterController>());
		Assert.False(walk.enabled);
		Host.Run(0.9f);
		Assert.False(canvas.enabled);
		Host.Run(0.2f);
		Assert.True(canvas.enabled && Heard("fanfare"));
		// One second later the clear image is about half opaque.
		Host.Run(1f);
		Assert.InRange(image.color.a, 0.45f, 0.55f);
		// At 7.9 s after the goal nothing is loaded yet; by 8.2 s the title is loaded.
		Host.Run(5.8f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.3f);
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void Lights_flicker_and_places_sound_as_the_player_moves()
	{
		Light lamp = null;
		AudioSource near = null, far = null, growl = null;
		GameObject open = null, closed = null;
		Host.Load(() =>
		{
			var g = new GameObject("Lamp");
			lamp = Add<Light>(g);
			Add<light_tenmetu>(g, l => { l.li = lamp; l.audi = Audio(g, "buzz"); });
			var room = new GameObject("Room");
			Add<triggeredAudio>(room, t => t.winner = Clip("chord"));
			Audio(room);
			Add<kusa>(room, k => { k.audi = room.GetComponent<AudioSource>(); k.SE = Clip("rustle"); });
			near = Audio(new GameObject("Near"));
			far = Audio(new GameObject("Far"));
			Add<audiochange>(room, a => { a.audi1 = near; a.audi2 = far; });
			growl = Audio(new GameObject("Growl"));
			growl.enabled = false;
			Add<OnTriggerStay_monsta_audio>(room, o => o.audi = growl);
			open = new GameObject("Open");
			closed = new GameObject("Closed");
			closed.SetActive(false);
			Add<locker_senser>(room, l => { l.senser1 = open; l.senser2 = closed; });
			// sensar is given the two tags it switches between; a staying Player body is expected
			// to be retagged Hidden.
			Add<sensar>(room, s => { s.Tag1 = "Player"; s.Tag2 = "Hidden"; });
		});
		// The lamp's first frame turns it off with the buzz clip, and it is back on within 0.15 s.
		Host.Frame();
		Assert.False(lamp.enabled);
		Assert.True(Heard("buzz"));
		Host.Run(0.15f);
		Assert.True(lamp.enabled);

		var room = GameObject.Find("Room");
		var body = Body();
		// One Player body drives every trigger script on the room: entering plays chord and rustle
		// and swaps the active audio from near to far.
		room.SendMessage("OnTriggerEnter", body);
		Assert.True(Heard("chord") && Heard("rustle"));
		Assert.True(far.enabled);
		Assert.False(near.enabled);
		// Staying turns on the growl and retags the body Hidden; the tag is set back to Player by
		// hand before the exit.
		room.SendMessage("OnTriggerStay", body);
		Assert.True(growl.enabled);
		Assert.Equal("Hidden", body.tag);
		body.tag = "Player";
		room.SendMessage("OnTriggerExit", body);
		Assert.False(growl.enabled);
		// A lockerSenser body swaps the open object for the closed one on entry, and back again on
		// exit.
		room.SendMessage("OnTriggerEnter", Body("lockerSenser"));
		Assert.True(closed.activeSelf);
		Assert.False(open.activeSelf);
		room.SendMessage("OnTriggerExit", Body("lockerSenser"));
		Assert.True(open.activeSelf);
	}

	[Fact]
	public void The_interstitial_shows_a_second_after_start_or_on_click()
	{
		NendUnity2 atStart = null, onClick = null;
		Host.Load(() =>
		{
			atStart = Add<NendUnity2>(new GameObject("Ad"));
			// With startshow false this instance waits for Click, yet both instances still load an
			// interstitial.
			onClick = Add<NendUnity2>(new GameObject("AdButton"), n => n.startshow = false);
		});
		// By 0.9 s both have loaded and none has shown; the auto instance shows once, between 0.9
		// and 1.1 s.
		Host.Run(0.9f);
		Assert.Equal(2, Host.Said.Count(s => s.StartsWith("ad: interstitial loaded")));
		Assert.DoesNotContain("ad: interstitial shown", Host.Said);
		Host.Run(0.2f);
		Assert.Single(Host.Said, "ad: interstitial shown");
		Host.Run(2f);
		// Click shows the second instance's interstitial, bringing the shown count to two.
		Send(onClick, "Click");
		Assert.Equal(2, Host.Said.Count(s => s == "ad: interstitial shown"));
	}

	[Fact]
	public void The_frame_counter_shows_the_frames_of_each_second()
	{
		Text fps = null;
		// These values are set before the load so the assertions can show FpsMeasure overriding
		// them with 60 fps and no vSync.
		QualitySettings.vSyncCount = 1;
		Application.targetFrameRate = 30;
		Host.Load(() => Add<FpsMeasure>(new GameObject("FPS"), f => f.FPS = fps = Add<Text>(f.gameObject)));
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);
		// The text stays empty through four 0.25 s frames and reads 5 on the fifth; the next four
		// frames give a reading of 4.
		for (int i = 0; i < 4; i++) Host.Frame(0.25f);
		Assert.Equal("", fps.text);
		Host.Frame(0.25f);
		Assert.Equal("FPS : 5", fps.text);
		for (int i = 0; i < 4; i++) Host.Frame(0.25f);
		Assert.Equal("FPS : 4", fps.text);
	}
}
