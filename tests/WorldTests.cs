/*
 * Builds small scenes inside Host.Load, advances time with Host.Frame and Host.Run, and drives the
 * world's components by sending messages such as "action", "ivent", "OnTriggerEnter" and
 * "OnControllerColliderHit". Each fact checks the results through component state, the Host.Said
 * log of "sound: " entries, and integer flags kept in PlayerPrefs under keys made of "FLAG" and a
 * number. These flags are shared state between components and across loads. The order of
 * PlayerPrefs writes, messages and time steps within each fact is therefore part of what is being
 * checked.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules of the objects around the player: animations, triggers, flags and monsters.</summary>
public class WorldTests : Scene
{
	/// <summary>
	/// Each animated component answers only its own message. tetu plays its clip backwards at speed
	/// -1. ivent does not play on its first "ivent", but on the second it runs at the 2f speed
	/// passed to Anim.
	/// </summary>
	[Fact]
	public void Animated_objects_keep_their_own_direction_wait_and_sounds()
	{
		AnimationPlay_tetu tetu = null;
		AnimationPlay_veta veta = null;
		AnimationPlayHandle handle = null;
		AnimationPlay_ivent ivent = null;
		GameObject wall = null, steam = null;
		Host.Load(() =>
		{
			var a = new GameObject("Tetu");
			tetu = Add<AnimationPlay_tetu>(a, x => { x.ani = Anim(a); x.audi = Audio(a); });
			var b = new GameObject("Veta");
			wall = new GameObject("Kabe");
			veta = Add<AnimationPlay_veta>(b, x => { x.ani = Anim(b); x.audi = Audio(b); x.audi2 = Audio(b); x.SE = Clip("clunk"); x.kabe = wall; });
			var c = new GameObject("Handle");
			steam = new GameObject("Steam");
			handle = Add<AnimationPlayHandle>(c, x => { x.ani = Anim(c); x.audi = Audio(c); x.SE = Clip("squeak"); x.steam = steam; });
			var d = new GameObject("Ivent");
			ivent = Add<AnimationPlay_ivent>(d, x => { x.ani = Anim(d, 2f); x.audi = Audio(d); });
		});
		Host.Frame();
		Send(tetu, "action");
		Assert.Equal(-1f, tetu.ani["clip"].speed);
		Send(ivent, "ivent");
		Assert.False(ivent.ani.isPlaying);

		// veta's wall and second audio source are on one frame after "action" and both are off one
		// second later. By then "clunk" has been logged twice, so the clip plays at two points in
		// the sequence.
		Send(veta, "action");
		Host.Frame();
		Assert.True(wall.activeSelf && veta.audi2.isPlaying);
		Host.Run(1f);
		Assert.False(wall.activeSelf || veta.audi2.isPlaying);
		Assert.Equal(2, Host.Said.Count(s => s == "sound: clunk"));

		// The first "action" on handle leaves the steam hidden, and 1.7 s later "squeak" has been
		// logged three times. A second "action" shows the steam and reverses the clip to -1.
		Send(handle, "action");
		Assert.False(steam.activeSelf);
		Host.Run(1.7f);
		Assert.Equal(3, Host.Said.Count(s => s == "sound: squeak"));
		Send(handle, "action");
		Assert.True(steam.activeSelf);
		Assert.Equal(-1f, handle.ani["clip"].speed);

		Send(ivent, "ivent");
		Assert.Equal(2f, ivent.ani["clip"].speed);
	}

	/// <summary>
	/// The door is checked against the two crystal flags in turn. FLAG31 alone shows socket 0's gem
	/// within 0.6 s while the door stays still. Adding FLAG32 starts the door within 0.1 s, and
	/// "rumble" is logged exactly once.
	/// </summary>
	[Fact]
	public void The_last_door_waits_for_both_crystals_and_a_button_springs_back()
	{
		LastCristal[] sockets = null;
		AnimationPlay_last door = null;
		button press = null;
		systemgatya board = null;
		Host.Load(() =>
		{
			// The sockets take flags 31 and 32, and each gem starts inactive so that its
			// appearance can be asserted.
			sockets = new[] { 31, 32 }.Select(n => Add<LastCristal>(new GameObject("Socket"), s => { s.flagnum = n; s.daiya = new GameObject("Gem"); s.daiya.SetActive(false); })).ToArray();
			var g = new GameObject("LastDoor");
			door = Add<AnimationPlay_last>(g, a => { a.ani = Anim(g); a.audi = Audio(g); a.SE = Clip("rumble"); a.script1 = sockets[0]; a.script2 = sockets[1]; });
			var k = new GameObject("Button");
			board = Add<systemgatya>(new GameObject("Gatya"));
			press = Add<button>(k, b => { b.ani = Anim(k, 0.5f); b.audi = Audio(k); b.i = 2; b.System = board.gameObject; });
		});
		PlayerPrefs.SetInt("FLAG31", 31);
		Host.Run(0.6f);
		Assert.True(sockets[0].daiya.activeSelf);
		Assert.False(door.ani.isPlaying);
		PlayerPrefs.SetInt("FLAG32", 32);
		Host.Run(0.1f);
		Assert.True(door.ani.isPlaying);
		Assert.Single(Host.Said, "sound: rumble");

		// Two back-to-back presses leave board.i at 1 and the clip at forward speed 0.5. After 0.6
		// s the speed is -0.5, which is the spring-back.
		Send(press, "action");
		Send(press, "action");
		Assert.Equal(1, board.i);
		Assert.Equal(0.5f, press.ani["clip"].speed);
		Host.Run(0.6f);
		Assert.Equal(-0.5f, press.ani["clip"].speed);
	}

	/// <summary>
	/// Every trigger here ignores bodies built with Body("Enemy"). The player's body is expected to
	/// fire the flag-gated triggers only after FLAG1 holds 1.
	/// </summary>
	[Fact]
	public void Triggers_answer_only_the_player_and_their_flags()
	{
		GameObject shown = null;
		Light bulb = null;
		monsta beast = null;
		monsta2FDestroy timer = null;
		Animation door = null;
		Host.Load(() =>
		{
			shown = new GameObject("Shown");
			shown.SetActive(false);
			Add<OnTrigger_Objactive>(new GameObject("Objactive"), t => { t.obj = shown; t.GetFlagnum = 1; t.SetFlagnum = 2; });
			var receiver = new GameObject("Door");
			Add<door_dondon>(receiver, d => { d.ani = door = Anim(receiver); d.audi = Audio(receiver, "bang"); });
			Add<OnTrigger_flag_sendmessage>(new GameObject("FlagSend"), t => { t.SendObj = receiver; t.Sendmessa = "ivent"; t.FlagNum = 1; });
			Add<OmTrigger_sendmessage>(new GameObject("Send"), t => { t.SendObj = receiver; t.Sendmessa = "ivent"; });
			bulb = Add<Light>(new GameObject("Bulb"), l => l.enabled = false);
			Add<OnTrigger_light>(new GameObject("LightZone"), t => t.po_light = bulb);
			var m = new GameObject("Monsta");
			timer = Add<monsta2FDestroy>(m, t => { t.DestroyTime = 3.5f; t.enabled = false; });
			beast = Add<monsta>(m, x => { x.audi = Audio(m); x.ani = Add<Animator>(m); x.time = 10f; x.steptime = 1f; x.stepSE1 = Clip("thud"); x.SE4 = Clip("howl"); x.script = timer; });
			Add<OnTrigger_2F_monsta>(new GameObject("2F"), t => t.obj = m);
		});
		Host.Frame();
		var names = new[] { "Objactive", "FlagSend", "Send", "LightZone", "2F" };
		// Each of the five named triggers first receives an Enemy body, and then Objactive also
		// receives a player body while FLAG1 is unset. The assertion below expects none of these
		// to have any visible effect.
		foreach (var n in names) GameObject.Find(n).SendMessage("OnTriggerEnter", Body("Enemy"));
		GameObject.Find("Objactive").SendMessage("OnTriggerEnter", Body());
		Assert.False(shown.activeSelf || door.isPlaying || bulb.enabled || timer.enabled);
		// FlagSend plays the door here even though FLAG1 has not been written yet.
		GameObject.Find("FlagSend").SendMessage("OnTriggerEnter", Body());
		Assert.True(door.isPlaying);
		// The door is stopped so that the check after FLAG1 is set sees a new play, not the one
		// started above.
		door.Stop();

		PlayerPrefs.SetInt("FLAG1", 1);
		foreach (var n in names) GameObject.Find(n).SendMessage("OnTriggerEnter", Body());
		// With FLAG1 set, a single player entry into all five triggers sets FLAG2, shows the
		// object, plays the door with "bang", lights the bulb, enables the timer, plays "howl",
		// sets the "stop" bool and writes 12 to FLAG12.
		Assert.True(shown.activeSelf && Has("FLAG2") && door.isPlaying && Heard("bang") && bulb.enabled);
		Assert.True(timer.enabled && Heard("howl") && beast.ani.GetBool("stop"));
		Assert.Equal(12, PlayerPrefs.GetInt("FLAG12"));
		GameObject.Find("LightZone").SendMessage("OnTriggerExit", Body());
		Assert.False(bulb.enabled);
		Host.Frame();
		// After one frame only LightZone can still be found, so the other four triggers no longer
		// exist once they have fired.
		Assert.Equal(new[] { "LightZone" }, names.Where(n => GameObject.Find(n) != null));
		// beast.step turns true by 2.1 s. At 3.6 s, just past the timer's DestroyTime of 3.5,
		// "thud" has played, FLAG14 holds 14 and beast compares false, meaning Unity has destroyed
		// it.
		Host.Run(2.1f);
		Assert.True(beast.step);
		Host.Run(1.5f);
		Assert.True(Heard("thud"));
		Assert.Equal(14, PlayerPrefs.GetInt("FLAG14"));
		Assert.False(beast);
	}

	[Fact]
	public void Flags_saved_before_a_level_loads_shape_it_from_the_start()
	{
		// Each key holds 1 rather than its own number, and every check below still expects these
		// flags to count as set.
		foreach (var key in "FLAG4 FLAG5 FLAG10 FLAG11 FLAG15 FLAG24 FLAG25".Split()) PlayerPrefs.SetInt(key, 1);
		Light lamp = null;
		Animation wall = null, window = null, box = null;
		GameObject obj1 = null;
		touch_scene[] looks = null;
		Flag_on_manager manager = null;
		Host.Load(() =>
		{
			Add<Flag_Destroy>(new GameObject("Gone"), f => f.FLAGnum = 5);
			Add<flag_instant>(new GameObject("Rubble"), f => { f.effect = Obj("Dust"); f.Flagnum = 5; });
			var l = new GameObject("Lamp");
			Add<light_off>(l, o => o.li = lamp = Add<Light>(l));
			var w = new GameObject("Wall");
			Add<kaiten_wall>(w, k => { k.ani = wall = Anim(w); k.audi = Audio(w, "grind"); });
			var v = new GameObject("Window");
			Add<window>(v, x => x.ani = window = Anim(v));
			obj1 = new GameObject("Shown");
			obj1.SetActive(false);
			Add<Flag_objactive2>(new GameObject("Objactive2"), f => f.obj1 = obj1);
			var b = new GameObject("Box");
			looks = new[] { b, new GameObject("Drawer") }.Select(g => Add<touch_scene>(g)).ToArray();
			Add<box>(b, x => { x.ani = box = Anim(b); x.script = looks[0]; });
			Add<Flag_ScriptDestroy>(looks[1].gameObject, f => { f.FLAGnum = 5; f.script = looks[1]; });
			Add<touch_Flag_on>(new GameObject("Switch"), t => t.Flagnum = 5);
			manager = Add<Flag_on_manager>(new GameObject("Manager"), m => { m.Flagnum = 7; m.FlagOn = new bool[12]; });
		});
		Host.Frame();
		Assert.Null(GameObject.Find("Gone"));
		// "Dust(Clone)" is the name Unity gives an instantiated copy, so its absence means
		// flag_instant spawned nothing while FLAG5 was set.
		Assert.Null(GameObject.Find("Dust(Clone)"));
		Assert.False(lamp);
		Assert.True(wall.isPlaying && window.isPlaying && box.isPlaying && obj1.activeSelf);
		// The wall already plays at the first frame without its "grind" sound.
		Assert.False(Heard("grind"));
		Assert.False(looks[0] || looks[1] || GameObject.Find("Switch").GetComponent<touch_Flag_on>());
		// Index 7 is the manager's own Flagnum, which is expected true even though FLAG7 is never
		// written. The other true indices match the preset flags below 12.
		Assert.Equal(new[] { 4, 5, 7, 10, 11 }, Enumerable.Range(0, 12).Where(i => manager.FlagOn[i]));
		// Setting reset and running one frame is expected to delete FLAG24.
		manager.reset = true;
		Host.Frame();
		Assert.False(Has("FLAG24"));
	}

	[Fact]
	public void Monsters_leave_on_their_timers_and_the_blood_fades()
	{
		monstaClones clone = null, hunter = null;
		GameObject shadow = null, senser = null;
		Host.Load(() =>
		{
			var cam = MainCamera();
			Add<Dead>(cam.gameObject, d => d.enabled = false);
			var p = Player();
			Add<controller>(p.gameObject, c => { c.Controller = p.GetComponent<CharacterController>(); c.cam_trans = cam.transform; });
			var m = new GameObject("Monsta3");
			Add<monsta3>(m, x => { x.ani = Add<Animator>(m); x.audi = Audio(m); x.SE3 = Clip("shriek"); });
			clone = Add<monstaClones>(new GameObject("Clone"), x => { x.audi = Audio(x.gameObject); x.ani = Add<Animator>(x.gameObject); x.time = 2f; x.time2 = 6f; x.num = 40; });
			shadow = new GameObject("Shadow");
			shadow.SetActive(false);
			senser = new GameObject("Senser");
			Add<monstarsenser>(senser, s => s.monstar = shadow);
			Add<Blood_Splatter>(new GameObject("Blood"));
			Add<BloodSplatter>(new GameObject("Blood2"), s => s.duration = 2f);
		});
		Host.Frame();
		Assert.True(Heard("shriek"));
		Host.Run(0.5f);
		// Half a second in, GUI alpha is 0.75 to two decimals. By 2.1 s Blood is gone and alpha is
		// 0, while Blood2, with duration 2, lasts until the next second.
		Assert.Equal(0.75f, GUI.color.a, 2);
		Host.Run(1.6f);
		Assert.Null(GameObject.Find("Blood"));
		Assert.NotNull(GameObject.Find("Blood2"));
		Assert.Equal(0f, GUI.color.a);
		Host.Run(1f);
		Assert.Null(GameObject.Find("Blood2"));
		Host.Run(3f);
		// The clone has time 2, time2 6 and num 40. About 6.1 s in, it sits above y 0 with "jump"
		// set, and one second later it has been destroyed.
		Assert.True(clone.transform.position.y > 0f && clone.ani.GetBool("jump"));
		Host.Run(1f);
		Assert.False(clone);
		Host.Run(4f);
		// Four seconds later FLAG24 holds 24 and Monsta3 can no longer be found.
		Assert.Equal(24, PlayerPrefs.GetInt("FLAG24"));
		Assert.Null(GameObject.Find("Monsta3"));

		// hunter has no num set and is entered by the player. After 7 s it still exists and is
		// attacking, unlike the clone above.
		Host.Load(() => hunter = Add<monstaClones>(new GameObject("Hunter"), x => { x.audi = Audio(x.gameObject); x.ani = Add<Animator>(x.gameObject); x.time = 2f; x.time2 = 6f; }));
		Send(hunter, "OnTriggerEnter", Body());
		Host.Run(7f);
		Assert.True(hunter && hunter.ani.GetBool("attack"));

		// With FLAG16 unset, three entries leave the shadow hidden and the senser alive.
		for (int i = 0; i < 3; i++) senser.SendMessage("OnTriggerEnter", Body());
		Host.Frame();
		Assert.False(shadow.activeSelf);
		Assert.True(senser);
		PlayerPrefs.SetInt("FLAG16", 16);
		// Seeding with 3 twice makes the test's own draw replay the senser's first draw. The
		// prediction therefore holds only while that draw is Random.Range(0, 3) compared with 1,
		// and appearing and the senser's removal are expected to go together.
		Random.InitState(3);
		bool appears = Random.Range(0, 3) == 1;
		Random.InitState(3);
		senser.SendMessage("OnTriggerEnter", Body());
		Host.Frame();
		Assert.Equal(appears, shadow.activeSelf);
		Assert.Equal(appears, (bool)senser);
	}

	/// <summary>
	/// playerparent moves the lamp under the player at the first frame. An "eleveta"-tagged hit
	/// parents the player to the lift, and any other hit clears the parent.
	/// </summary>
	[Fact]
	public void The_player_rides_an_elevator_and_stays_across_levels_until_the_title()
	{
		Inventry inv = null;
		GameObject lamp = null;
		Host.Load(() =>
		{
			inv = Player();
			Add<controller>(inv.gameObject, c => { c.Controller = inv.GetComponent<CharacterController>(); c.cam_trans = inv.transform; });
			Add<dontD>(inv.gameObject);
			lamp = new GameObject("Headlamp");
			Add<playerparent>(lamp);
		});
		Host.Frame();
		Assert.Same(inv.transform, lamp.transform.parent);
		var lift = new GameObject("Lift") { tag = "eleveta" };
		Send(inv, "OnControllerColliderHit", new ControllerColliderHit { gameObject = lift });
		Assert.Same(lift.transform, inv.transform.parent);
		Send(inv, "OnControllerColliderHit", new ControllerColliderHit { gameObject = new GameObject("Floor") });
		Assert.Null(inv.transform.parent);

		// After "main2" the player survives and the lamp does not. After "title" the player is
		// gone too.
		Application.LoadLevel("main2");
		Host.Frame();
		Host.Frame();
		Assert.True(inv);
		Assert.False(lamp);
		Application.LoadLevel("title");
		Host.Frame();
		Host.Frame();
		Assert.False(inv);
	}

	[Fact]
	public void Scene_change_triggers_stop_control_and_the_exit_fades_to_white()
	{
		CameraControll cam = null;
		controller walk = null;
		Image panel = null;
		AnimationPlay_scenechangeEXIT exit = null;
		Host.Load(() =>
		{
			cam = MainCamera();
			var p = Player();
			walk = Add<controller>(p.gameObject, c => { c.Controller = p.GetComponent<CharacterController>(); c.cam_trans = cam.transform; });
			var f = new GameObject("FADE");
			Add<fade>(f, x => { x.fadepanel = panel = Add<Image>(f, i => i.enabled = false); x.itemimage = Add<Image>(p.gameObject); x.itembutton = Add<Button>(f); });
			var d = new GameObject("Exit");
			exit = Add<AnimationPlay_scenechangeEXIT>(d, x => { x.ani = Anim(d); x.audi = Audio(d); x.anispeed = 1f; x.SceneName = "ending"; });
		});
		Host.Run(1.1f);
		// The action comes 1.1 s after load. It is expected to turn on the panel with RGB
		// components of 255 and alpha 0.1, and to disable both walking and the camera.
		Send(exit, "action");
		Assert.True(panel.enabled);
		Assert.Equal(new[] { 255f, 255f, 255f, 0.1f }, new[] { panel.color.r, panel.color.g, panel.color.b, panel.color.a });
		Assert.False(walk.enabled || cam.enabled);
		// The level is still "" at 2.9 s and is "ending" by 3.1 s, so the load lands in that
		// window.
		Host.Run(2.9f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("ending", Application.loadedLevelName);

		// The stairs ignore an Enemy body. A player body stops control at once, and "main3" is
		// loaded on the next frame.
		Host.Load(() => { cam = MainCamera(); var p = Player(); walk = Add<controller>(p.gameObject, c => c.Controller = p.GetComponent<CharacterController>()); Add<OnTrigger_SceneChange>(new GameObject("Stairs"), s => s.Scene_Name = "main3"); });
		Host.Frame();
		GameObject.Find("Stairs").SendMessage("OnTriggerEnter", Body("Enemy"));
		Assert.True(walk.enabled);
		GameObject.Find("Stairs").SendMessage("OnTriggerEnter", Body());
		Assert.False(walk.enabled || cam.enabled);
		Host.Frame();
		Assert.Equal("main3", Application.loadedLevelName);
	}
}
