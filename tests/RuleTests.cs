/*
 * Checks the single rules behind the tasks: the sequence counters of the puzzle boards, the
 * ordered keypad and the dials, and clearing and restoring a save. It also covers every lock type
 * as table rows, the viewport maths of AspectUtility and the time limit of the monster chase.
 * Tests build objects with Scene's helpers and mostly reach scripts through the same message names
 * the levels send.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Scene
{
	[Fact]
	public void system_resets_on_a_wrong_press_and_a_wrong_1_restarts_it()
	{
		system board = null;
		Rigidbody gem = null;
		Host.Load(() =>
		{
			var g = new GameObject("Gem");
			Add<daiya1>(g, d => { d.rigid = gem = Add<Rigidbody>(g, r => r.isKinematic = true); d.audi = Audio(g, "fall"); });
			board = Add<system>(new GameObject("System"), s => s.tetugousi = g);
		});
		// The code starts 1, 2, 3; a wrong 2 after 1, 2 drops the counter to 0.
		foreach (var n in new[] { 1, 2, 2 }) Send(board, "on", n);
		Assert.Equal(0, board.i);
		// A wrong 1 resets the count and then counts as the first correct press, so the counter
		// ends at 1.
		foreach (var n in new[] { 1, 2, 3, 1 }) Send(board, "on", n);
		Assert.Equal(1, board.i);
		// Continuing with 2, 3, 2, 1, 3 completes 1, 2, 3, 2, 1, 3; the counter reads 12, and the
		// gem's Rigidbody is released to fall.
		foreach (var n in new[] { 2, 3, 2, 1, 3 }) Send(board, "on", n);
		Assert.Equal(12, board.i);
		Assert.False(gem.isKinematic);
		Assert.True(Heard("fall"));
	}

	[Fact]
	public void systemgatya_resets_on_a_wrong_press_and_a_wrong_2_restarts_it()
	{
		systemgatya board = null;
		Animation prize = null;
		Host.Load(() =>
		{
			var g = new GameObject("Prize");
			Add<door_dondon>(g, d => { d.ani = prize = Anim(g); d.audi = Audio(g, "rattle"); });
			board = Add<systemgatya>(new GameObject("Gatya"), s => s.keihin = g);
		});
		// systemgatya's code starts with 2, so a lone 1 leaves the counter at 0, and the last 2 in
		// 2, 1, 2 restarts it at 1.
		Send(board, "on", 1);
		Assert.Equal(0, board.i);
		foreach (var n in new[] { 2, 1, 2 }) Send(board, "on", n);
		Assert.Equal(1, board.i);
		// The full code is 2, 1, 1, 1, 2, 1, 2; the prize plays only on the last press, where the
		// counter reads 9.
		foreach (var n in new[] { 1, 1, 1, 2, 1 }) Send(board, "on", n);
		Assert.False(prize.isPlaying);
		Send(board, "on", 2);
		Assert.Equal(9, board.i);
		Assert.True(prize.isPlaying && Heard("rattle"));
	}

	[Fact]
	public void panelangou_takes_1_to_9_in_order_and_its_popup_closes_on_success()
	{
		panelangou panel = null;
		GameObject popup = null;
		CameraControll cam = null;
		Image itemImage = null;
		GameObject[] keys = null;
		Host.Load(() =>
		{
			cam = MainCamera();
			cam.enabled = false;
			Audio(new GameObject("UI_Audio"));
			var ib = new GameObject("itemButton");
			itemImage = Add<Image>(ib, i => i.enabled = false);
			Add<Button>(ib);
			popup = new GameObject("Popup");
			Add<clickDestroy>(popup);
			panel = Add<panelangou>(new GameObject("Panel"), p => { p.obj = popup; p.SE = Clip("open"); });
			keys = Enumerable.Range(0, 10).Select(n => new GameObject("Key" + n)).ToArray();
			// keys[0] gets no sendbutton; keys 1 to 9 each send their own number to the panel.
			foreach (var n in Enumerable.Range(1, 9)) Add<sendbutton>(keys[n], s => { s.num = n; s.Sendobj = panel.gameObject; });
		});
		Host.Frame();
		// Time is paused by hand so the success path's restore to 1 can be seen.
		Time.timeScale = 0f;
		// A wrong 5 after 1, 2, 3 resets the count to 0; a wrong 1 after 1, 2 resets it and counts
		// as the first press.
		foreach (var n in new[] { 1, 2, 3, 5 }) keys[n].SendMessage("click");
		Assert.Equal(0, panel.i);
		foreach (var n in new[] { 1, 2, 1 }) keys[n].SendMessage("click");
		Assert.Equal(1, panel.i);
		// Keys 2 to 8 after the restart still leave FLAG19 unset. Key 9 completes 1 to 9: it sets
		// FLAG19 to 19 and restores the camera, item button and time, and the popup is destroyed
		// on the next frame.
		foreach (var n in Enumerable.Range(2, 7)) keys[n].SendMessage("click");
		Assert.False(Has("FLAG19"));
		keys[9].SendMessage("click");
		Assert.Equal(19, PlayerPrefs.GetInt("FLAG19"));
		Assert.True(Heard("open") && itemImage.enabled && cam.enabled);
		Assert.Equal(1f, Time.timeScale);
		Host.Frame();
		Assert.False(popup);
	}

	[Fact]
	public void Dials_wrap_after_9_and_open_only_when_every_one_is_right()
	{
		Ansyoubangou[] dials = null;
		CameraControll cam = null;
		GameObject closeUp = null;
		Host.Load(() =>
		{
			cam = MainCamera();
			cam.enabled = false;
			Audio(new GameObject("UI_Audio"));
			var ib = new GameObject("itemButton");
			Add<Image>(ib);
			Add<Button>(ib);
			// Dial 0 needs 3 and dial 1 needs 1. Both start equal: two clicks bring dial 0 to 3,
			// so the start is 1, and nine clicks bring dial 1 back to 1, so the digits cycle
			// through nine values.
			dials = new[] { 3, 1 }.Select(right => Add<Ansyoubangou>(new GameObject("Dial"), d => { d.NumText = Add<Text>(d.gameObject); d.seikaiNum = right; })).ToArray();
			closeUp = new GameObject("CloseUp");
			Add<Destroy_scene>(closeUp);
			Add<Ansyoubangou_main>(new GameObject("Dials"), m => { m.scene = closeUp; m.AnsyoubangouScript = dials; m.FLAGnum = 22; m.UnLockSE = Clip("unlock"); });
		});
		Time.timeScale = 0f;
		for (int i = 0; i < 9; i++) Send(dials[1], "Click");
		// The unlock array shows dial 1 right and dial 0 wrong, and a further frame still sets no
		// flag.
		Host.Frame();
		Assert.Equal("1", dials[1].NumText.text);
		Assert.Equal(new[] { 0, 1 }, dials.Select(d => d.unlock));
		Host.Frame();
		Assert.False(Has("FLAG22"));

		// Two clicks make dial 0 right. Two frames later FLAG22 holds 22, the unlock clip has
		// played, the camera and time are restored, and the close-up is gone.
		Send(dials[0], "Click");
		Send(dials[0], "Click");
		Host.Frame();
		Host.Frame();
		Assert.Equal(22, PlayerPrefs.GetInt("FLAG22"));
		Assert.True(Heard("unlock") && cam.enabled);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(closeUp);
		// Later frames must not replay the unlock clip.
		Host.Run(0.1f);
		Assert.Single(Host.Said, "sound: unlock");
	}

	[Fact]
	public void Loading_clears_only_the_flags_and_brings_the_saved_game_back()
	{
		PlayerPrefs.SetString("SceneNameSave", "main2");
		foreach (var key in new[] { "FLAG1", "FLAG8", "FLAG_SAVE2", "ITEM6" }) PlayerPrefs.SetInt(key, 1);
		// posi_y is never set, so the restored y reads as 0.
		PlayerPrefs.SetFloat("posi_x", 4f);
		PlayerPrefs.SetFloat("posi_z", -3f);
		Inventry inv = null;
		save saver = null;
		GameStart start = null;
		Host.Levels["main2"] = () =>
		{
			inv = Player();
			Add<controller>(inv.gameObject, c => c.Controller = inv.GetComponent<CharacterController>());
			saver = Add<save>(new GameObject("Save"), s => s.FLag = new bool[5]);
		};
		Host.Load(() => start = Add<GameStart>(new GameObject("Title"), g => { g.FLagsuu = 5; g.loadbutton = new GameObject("Load"); }));
		Host.Frame();
		// FLagsuu is 5, so LoadGame clears FLAG1 but keeps FLAG8, the item and the scene key.
		Send(start, "LoadGame");
		Assert.False(Has("FLAG1"));
		Assert.True(Has("FLAG8") && Has("ITEM6") && Has("SceneNameSave"));
		// main2 loads between 0.9 and 1.1 s after LoadGame.
		Host.Run(0.9f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("main2", Application.loadedLevelName);
		// The level's scripts rebuild the state: position from posi_*, slot 6 from ITEM6, slot 2
		// left empty, FLag index 2 from FLAG_SAVE2, and FLAG2 written back.
		Assert.Equal(new Vector3(4f, 0f, -3f), inv.transform.position);
		Assert.Equal(1, inv.Items[6]);
		Assert.Equal(0, inv.Items[2]);
		Assert.Equal(new[] { false, false, true, false, false }, saver.FLag);
		Assert.True(Has("FLAG2"));
	}

	/// <summary>
	/// Each row gives the lock type, its item slot (−1 meaning FLAG0 opens it) and the icon shown
	/// on a failed try. It also gives the flag expected after opening (null for none) and whether
	/// opening uses the item up.
	/// </summary>
	[Theory]
	[InlineData(typeof(BoxLock), 0, "Hanma", null, false)]
	[InlineData(typeof(Cardkey), 7, "Cardkey", "FLAG20", false)]
	[InlineData(typeof(Driver), 8, "Driver", "FLAG18", false)]
	[InlineData(typeof(PipeHandle), 9, "Handle", "FLAG23", true)]
	[InlineData(typeof(Revar), 11, "Rever", "FLAG28", true)]
	[InlineData(typeof(Revar2), 11, "Rever", "FLAG34", true)]
	[InlineData(typeof(EyeCristal), 4, "EyeCristal_R", "FLAG10", true)]
	[InlineData(typeof(EyeCristal), 5, "EyeCristal_B", "FLAG11", true)]
	[InlineData(typeof(LastCristal), 13, "DaiyaCristal", "FLAG0", true)]
	[InlineData(typeof(LastCristal), 14, "DaiyaCristal", "FLAG0", true)]
	[InlineData(typeof(Lock2), 3, "Lock", null, false)]
	[InlineData(typeof(Lock3), 3, "Lock", null, false)]
	[InlineData(typeof(Lock_flag), -1, "Lock", null, false)]
	public void A_lock_hints_without_its_item_and_opens_with_it(Type type, int slot, string icon, string flag, bool usedUp)
	{
		Inventry inv = null;
		Component lockScript = null;
		Host.Load(() =>
		{
			inv = Player();
			// Every icon any row can name is created hidden, so the first assertion proves this
			// lock enabled its own.
			foreach (var name in "Hanma Cardkey Driver Handle Rever EyeCristal_R EyeCristal_B DaiyaCristal Lock UnLock".Split()) Icon(name);
			lockScript = AddTo(new GameObject("Lock object"), type);
			// Public fields declared by the lock type and still null are filled in. Clip fields
			// get clips named after the field, so the log reads "sound: LockSE". GameObject fields
			// get the holder, and other field types get a fresh component. MonoBehaviours start
			// disabled, so the last assertion proves the lock enabled them.
			foreach (var f in type.GetFields().Where(f => f.DeclaringType == type && f.GetValue(lockScript) == null))
			{
				var holder = new GameObject(f.Name);
				object v = f.FieldType == typeof(AudioClip) ? Clip(f.Name) : f.FieldType == typeof(GameObject) ? holder : AddTo(holder, f.FieldType);
				if (v is MonoBehaviour b) b.enabled = false;
				f.SetValue(lockScript, v);
			}
			// Types without an itemnum field are left as they are.
			type.GetField("itemnum")?.SetValue(lockScript, slot);
		});
		Send(lockScript, "action");
		Assert.True(GameObject.Find(icon).GetComponent<Image>().enabled);
		Assert.True(Heard("LockSE"));
		Assert.False(flag != null && Has(flag));

		// Lock_flag rows open by writing FLAG0 = 0 instead of filling a slot.
		if (slot < 0) PlayerPrefs.SetInt("FLAG0", 0);
		else inv.Items[slot] = 1;
		Send(lockScript, "action");
		Assert.True(Heard("UnLockSE"));
		Assert.True(flag == null || Has(flag));
		// Rows marked usedUp expect the slot emptied to 0; the others expect the item kept.
		if (slot >= 0) Assert.Equal(usedUp ? 0 : 1, inv.Items[slot]);
		// Every MonoBehaviour-typed public field, inherited ones included, must end up enabled.
		Assert.All(type.GetFields().Where(f => typeof(MonoBehaviour).IsAssignableFrom(f.FieldType)),
			f => Assert.True(((Behaviour)f.GetValue(lockScript)).enabled));
	}

	/// <summary>
	/// Closes the generic AddComponent over a Type known only at run time, so table rows can name
	/// lock and field types.
	/// </summary>
	static Component AddTo(GameObject g, Type type) =>
		(Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(g, null);

	[Fact]
	public void AspectUtility_pillarboxes_a_wide_window_and_letterboxes_a_tall_one()
	{
		var g = new GameObject("Camera");
		Add<Camera>(g);
		var aspect = Add<AspectUtility>(g);
		// The default window is pillarboxed: width 0.8 and x 0.1 mean the window's aspect is 4/3 ÷
		// 0.8 = 5/3.
		var r = aspect.calcAspect(4f, 3f);
		Assert.Equal(new[] { 0.1f, 0f, 0.8f, 1f }, new[] { r.x, r.y, r.width, r.height }.Select(v => (float)Math.Round(v, 3)));
		// A 480 × 800 window has aspect 0.6, so the 4:3 view is letterboxed to height 0.6 ÷ 4/3 =
		// 0.45 and centred at y (1 − 0.45) ÷ 2 = 0.275.
		Screen.width = 480;
		Screen.height = 800;
		r = aspect.calcAspect(4f, 3f);
		Assert.Equal(new[] { 0f, 0.275f, 1f, 0.45f }, new[] { r.x, r.y, r.width, r.height }.Select(v => (float)Math.Round(v, 3)));
	}

	[Fact]
	public void monsta2_ends_the_chase_after_38_seconds_unless_it_caught_the_player()
	{
		controller walk = null;
		monsta2 caught = null, survivor = null, late = null;
		monsta2 Monster(string name)
		{
			var m = new GameObject(name);
			return Add<monsta2>(m, s => { s.audi = Audio(m); s.ani = Add<Animator>(m); s.anime = Anim(m); s.time = 5f; s.steptime = 5f; });
		}
		Host.Load(() =>
		{
			var cam = MainCamera();
			Add<Dead>(cam.gameObject, d => d.enabled = false);
			var p = Player();
			walk = Add<controller>(p.gameObject, c => { c.Controller = p.GetComponent<CharacterController>(); c.cam_trans = cam.transform; });
			caught = Monster("Caught");
		});
		Host.Frame();
		// Only this monster touches the player; it must survive the end of the chase.
		Send(caught, "OnTriggerEnter", walk.GetComponent<CharacterController>());
		Host.Run(5f);
		// The survivor is loaded 5 s later, so its 38 s count starts there. At 35 s it is jumping
		// and FLAG16 does not exist yet; at 38.2 s FLAG16 holds 16 and the survivor is gone.
		Host.Load(() => survivor = Monster("Survivor"));
		Host.Run(35f);
		Assert.False(Has("FLAG16"));
		Assert.True(caught);
		Assert.True(survivor.ani.GetBool("jump"));
		Host.Run(3.2f);
		Assert.Equal(16, PlayerPrefs.GetInt("FLAG16"));
		Assert.False(survivor);
		// With FLAG16 set, a monster loaded afterwards destroys itself in its first frame.
		Host.Load(() => late = Monster("Late"));
		Host.Frame();
		Assert.False(late);
	}
}
