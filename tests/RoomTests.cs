/*
 * Drives the four repair rooms (levels 5 to 8) through their whole task chains, and adds two
 * shorter checks on the bedroom curtain and the toy-room machine. Each test starts a level,
 * attaches the room script, wires named buttons to its handlers, and places the objects the
 * scripts look up by name at fixed points. Engine.Run then advances time so the script's timed
 * steps can finish between actions. DropOn stages a press, drag and release around a landing
 * callback. AssertNextLoadsRoomChoice ends each full repair by checking that next is shown, that
 * it sets the room's Selectroom flag, and that it loads level 4.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests
{
	/// <summary>
	/// Thirteen toys, in the order the toy room shelves them. The machine test calls toyeffect once
	/// per entry, and only the last index unlocks the machine.
	/// </summary>
	static readonly string[] toys = { "panda", "horse", "plane", "picture", "bear", "boat", "car", "ball", "chicken", "dog", "hatdog", "turtle", "robot" };

	/// <summary>Presses the held object, drags it onto the target for a frame in which the drop lands, and lets go.</summary>
	static void DropOn(GameObject held, GameObject onto, Action land)
	{
		// The cursor sits on the held object for OnMouseDown so the grab starts where the object
		// is. It then moves to the target so OnMouseDrag carries the object there.
		Input.mousePosition = held.transform.position;
		held.SendMessage("OnMouseDown");
		Input.mousePosition = onto.transform.position;
		held.SendMessage("OnMouseDrag");
		// land fires while the object is still held over the target, as a contact during the drag
		// would. The frame lets scripts react to that landing before OnMouseUp ends the drag.
		land();
		Engine.Frame();
		held.SendMessage("OnMouseUp");
	}

	/// <summary>
	/// GameObject.Find returns null for an unknown name, so a wrong name fails here with a
	/// NullReferenceException rather than a false result.
	/// </summary>
	static bool Shown(string name) => GameObject.Find(name).GetComponent<MeshRenderer>().enabled;

	/// <summary>
	/// The renderer starts disabled so a test can see a script switch this object on.
	/// </summary>
	static GameObject Hidden(string name, float x, float y)
	{
		GameObject go = Host.At(name, x, y);
		go.AddComponent<MeshRenderer>().enabled = false;
		return go;
	}

	/// <summary>
	/// The flag must still be false before the press and true right after it, so the press handler
	/// sets it at once. The level-4 load is checked only after 0.1 s.
	/// </summary>
	static void AssertNextLoadsRoomChoice(Func<bool> flag)
	{
		Assert.Equal(1f, Host.Alpha("next"));
		Assert.False(flag());
		Host.Press("next");
		Assert.True(flag());
		Engine.Run(0.1f);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void BedroomIsRepairedAndNextLoadsTheRoomChoice()
	{
		Host.Start(5);
		GameObject basket = Host.Script<DollRepairCollision>("basket").gameObject;
		GameObject tool2cold = Host.Script<DollRepairCollision>("tool2cold").gameObject;
		GameObject broom = Host.Script<BroomAnim>("broom").gameObject;
		Bedroom room = Host.Script<Bedroom>();
		// The false argument leaves a button off; the test then reads Host.On to see each stage
		// turn the next one on. gluegun alone starts on.
		Host.Button("basketbtn", room, "basketbtn", false);
		Host.Button("broombtn", room, "broombtn", false);
		Host.Button("cementbtn", room, "cementbtn", false);
		Host.Button("bedcrack", room, "bedcrackbtn", false);
		Host.Button("gluegun", room, "gluegunbtn");
		Host.Button("curtinbtn", room, "curtinbtn", false);
		Host.Button("next", room, "next", false);
		// The four rects sit at x = 2i - 5, so at -3, -1, 1 and 3 on y = -3. The broom sweeps are
		// aimed at these same points.
		for (int i = 1; i <= 4; i++) { GameObject.Find("item" + i).tag = "items"; Host.At("rect" + i, 2 * i - 5, -3); }
		// powder, waterbucket and tool are all dragged to this point (-1.5, 3).
		GameObject potrect = Host.At("potrect", -1.5f, 3f);
		Engine.Run(0.1f);

		Host.Press("basketbtn");
		Engine.Run(1.5f);
		for (int i = 1; i <= 4; i++)
		{
			GameObject item = GameObject.Find("item" + i);
			Assert.NotNull(item.GetComponent<Drag>());
			DropOn(item, basket, () => Host.Trigger(basket, item));
			Engine.Run(2f);
			// broombtn turns on only after the fourth item lands, not after any earlier one.
			Assert.Equal(i == 4, Host.On("broombtn"));
		}

		Host.Press("broombtn");
		Engine.Run(1.5f);
		for (int i = 1; i <= 4; i++)
		{
			Assert.NotNull(broom.GetComponent<Drag>());
			// Each sweep holds the broom 240 frames over one rect. Dust i must reach alpha 0
			// before the next sweep.
			Host.Drag(broom, 2 * i - 5, -3, 240);
			Assert.Equal(0f, Host.Alpha("dust" + i));
		}
		Assert.True(GameManager.Instance.broomcheck1 && GameManager.Instance.broomcheck2 && GameManager.Instance.broomcheck3 && GameManager.Instance.broomcheck4);
		// After the fourth patch, all four broomcheck flags are set and BroomAnim is gone from the
		// broom.
		Assert.Null(broom.GetComponent<BroomAnim>());
		Engine.Run(1.5f);

		Host.Press("cementbtn");
		Engine.Run(3.5f);
		Host.Drag(GameObject.Find("powder"), -1.5f, 3f);
		Engine.Run(9f);
		Host.Drag(GameObject.Find("waterbucket"), -1.5f, 3f);
		Engine.Run(9f);
		// Stirring lasts 310 frames and must leave mixlayer fully opaque.
		Host.Drag(GameObject.Find("tool"), -1.5f, 3f, 310);
		Assert.Equal(1f, Host.Alpha("mixlayer"));
		Engine.Run(3f);

		GameObject tool2 = GameObject.Find("tool2");
		for (int i = 1; i <= 3; i++)
		{
			// Crack i sits at (i, 1).
			GameObject crack = Host.At("crack" + i, i, 1);
			GameObject cement = GameObject.Find("whitelayer");
			// tool2 takes cement from whitelayer and then fills the crack. Both contacts come
			// through tool2cold, whose collider turns off after the fill.
			DropOn(tool2, cement, () => Host.Trigger(tool2cold, cement));
			DropOn(tool2, crack, () => Host.Trigger(tool2cold, crack));
			Assert.False(tool2cold.GetComponent<BoxCollider2D>().enabled);
			Engine.Run(2.5f);
			// The collider comes back after 2.5 s for cracks 1 and 2 only, so the third crack
			// closes the stage.
			Assert.Equal(i < 3, tool2cold.GetComponent<BoxCollider2D>().enabled);
			Assert.Equal(0f, Host.Alpha("crack" + i + "arrow"));
		}
		Engine.Run(2f);
		Assert.True(Host.On("bedcrack"));

		Host.Press("bedcrack");
		Host.Press("gluegun");
		Engine.Run(10.5f);
		Assert.Equal(0f, GameObject.Find("bedcrack").transform.localScale.x);
		// Two presses end on the blue curtain, red then blue, as the cycle test below shows.
		Host.Press("curtinbtn");
		Host.Press("curtinbtn");
		Assert.True(Shown("bluecurtin"));
		AssertNextLoadsRoomChoice(() => Selectroom.bedroom);
	}

	[Fact]
	public void CurtainCyclesRedBluePlainAndRedAgain()
	{
		Host.Start(5);
		Bedroom room = Host.Script<Bedroom>();
		Host.Button("curtinbtn", room, "curtinbtn"); // as tapeffect leaves it
		Host.Button("next", room, "next", false);
		string[] curtains = { "curtin", "redcurtin", "bluecurtin" };
		foreach (string c in curtains) Hidden(c, 0, 0);
		Engine.Run(0.1f);
		// Single requires exactly one curtain shown after each press. The fourth press wrapping
		// back to red shows the cycle has length three.
		foreach (string expected in new[] { "redcurtin", "bluecurtin", "curtin", "redcurtin" })
		{
			Host.Press("curtinbtn");
			Assert.Equal(expected, curtains.Single(Shown));
		}
		Assert.True(Host.On("next"));
	}

	[Fact]
	public void ToyRoomIsTidiedAndNextLoadsTheRoomChoice()
	{
		Host.Start(6);
		Toyroom room = Host.Script<Toyroom>();
		Host.Button("next", room, "next", false);
		// cracklayer sits where the machine is later dragged, at (0, -3).
		Host.At("cracklayer", 0, -3);
		GameObject machine = GameObject.Find("machine");
		Engine.Run(0.1f);

		for (int i = 0; i < toys.Length; i++)
		{
			// Toy i is hidden at x = i - 6, so the 13 slots run from -6 to 6 on y = 3.
			Hidden(toys[i], i - 6, 3);
			// A draggable copy named "<toy> (1)" is dropped on the slot. The assertion checks that
			// the hidden toy of the same name is then shown.
			GameObject toy = new GameObject(toys[i] + " (1)");
			toy.AddComponent<Drag>();
			Host.Drag(toy, i - 6, 3);
			Assert.True(Shown(toys[i]));
			Engine.Run(3.5f);
			// The machine gains Drag only after the thirteenth toy.
			Assert.Equal(i == toys.Length - 1, machine.GetComponent<Drag>() != null);
		}

		// 370 frames of grinding bring cracklayer to alpha 0.
		Host.Drag(machine, 0, -3, 370);
		Assert.Equal(0f, Host.Alpha("cracklayer"));
		Engine.Run(7f);
		Assert.True(Host.Playing("throwsound5"));
		// After 7 s the cupboard stands at x = -3.71, to three decimals.
		Assert.Equal(-3.71f, GameObject.Find("cupboard").transform.position.x, 3);
		AssertNextLoadsRoomChoice(() => Selectroom.toyroom);
	}

	[Fact]
	public void MachineLiftedEarlyStopsGrindingAndTheCrackKeepsItsFade()
	{
		Host.Start(6);
		Toyroom room = Host.Script<Toyroom>();
		Host.At("cracklayer", 0, -3);
		GameObject machine = GameObject.Find("machine");
		Engine.Run(0.1f);
		for (int i = 0; i < toys.Length; i++) room.toyeffect(); // the 13 toys shelved, as Drag does
		Engine.Run(3.5f);

		// The machine is let go after 100 frames: the sound stops and the crack keeps a partial
		// fade between 0.7 and 0.8.
		Host.Drag(machine, 0, -3, 100);
		Assert.False(Host.Playing("machinesound"));
		Assert.InRange(Host.Alpha("cracklayer"), 0.7f, 0.8f);
		// 270 more frames make 100 + 270 = 370, the full-run count, so the fade ends at 0 and Drag
		// is removed.
		Host.Drag(machine, 0, -3, 270);
		Assert.Equal(0f, Host.Alpha("cracklayer"));
		Assert.Null(machine.GetComponent<Drag>());
	}

	[Fact]
	public void StairsAreRepairedAndNextLoadsTheRoomChoice()
	{
		Host.Start(7);
		Stair.screwdrivercheck = true; // as an earlier visit left it: Start clears it
		GameObject screwcold = Host.Script<DollRepairCollision>("screwcold").gameObject;
		Stair room = Host.Script<Stair>();
		Host.Button("screwdriverbtn", room, "screwdriverbtn", false);
		Host.Button("window1", room, "window1btn", false);
		Host.Button("window2", room, "window2btn", false);
		Host.Button("gluegunbtn", room, "gluegunbtn", false);
		Host.Button("gluegun", room, "gluegunwork", false);
		Host.Button("bar1", room, "bar1btn", false);
		Host.Button("bar2", room, "bar2btn", false);
		Host.Button("next", room, "next", false);
		GameObject[] nails = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Six nails at (-2, i - 3) span y = -3 to 2. Each has tag "nail", NailCheck number i +
			// 1 and a child named "screw".
			nails[i] = Host.At("nail" + (i + 1), -2, i - 3);
			nails[i].tag = "nail";
			nails[i].AddComponent<NailCheck>().nailnumber = i + 1;
			new GameObject("screw").transform.parent = nails[i].transform;
		}
		GameObject screwdriver = GameObject.Find("screwdriver");
		Engine.Run(0.1f);

		Host.Press("screwdriverbtn");
		Engine.Run(1.5f);
		// The screwdriver goes over all six nails twice. The first round turns window1 on and the
		// second turns gluegunbtn on, and the loop breaks after the second.
		foreach (string pass in new[] { "window1", "gluegunbtn" })
		{
			foreach (GameObject nail in nails)
			{
				Assert.False(Host.On(pass));
				Assert.NotNull(screwdriver.GetComponent<Drag>());
				DropOn(screwdriver, nail, () => Host.Trigger(screwcold, nail));
				Engine.Run(3.5f);
			}
			Assert.True(Host.On(pass));
			if (pass != "window1") break;
			// nail6 shows only once both windows have been pressed.
			Assert.False(Shown("nail6"));
			Host.Press("window1");
			Engine.Run(2.5f);
			Host.Press("window2");
			Engine.Run(2.5f);
			Assert.True(Shown("nail6"));
		}

		Host.Press("gluegunbtn");
		Engine.Run(1.5f);
		// Three glue presses, with waits of 14.5, 6.5 and 6.5 s between them.
		foreach (float wait in new[] { 14.5f, 6.5f, 6.5f })
		{
			Host.Press("gluegun");
			Engine.Run(wait);
		}
		// The glue work hides crack1 and scales crack3 to zero width.
		Assert.False(Shown("crack1"));
		Assert.Equal(0f, GameObject.Find("crack3").transform.localScale.x);
		Host.Press("bar1");
		Host.Press("bar2");
		AssertNextLoadsRoomChoice(() => Selectroom.stair);
	}

	[Fact]
	public void TvRoomIsRepairedAndNextLoadsTheRoomChoice()
	{
		Host.Start(8);
		GameManager gm = GameManager.Instance;
		gm.broomcheck1 = gm.broomcheck2 = gm.broomcheck3 = gm.broomcheck4 = true; // as the bedroom left them: Start clears them
		GameObject tool2cold = Host.Script<DollRepairCollision>("tool2cold").gameObject;
		Tvroom room = Host.Script<Tvroom>();
		// All nine listed buttons start off; gluegun, wired on the next line, starts on.
		foreach (var (button, handler) in new[] { ("axebtn", "axebtn"), ("bar1", "bar1btn"), ("bar2", "bar2btn"), ("broombtn", "broombtn"),
			("cementbtn", "cementbtn"), ("table1", "table1crackbtn"), ("bird", "birdbtn"), ("chappal", "chappalbtn"), ("next", "next") })
			Host.Button(button, room, handler, false);
		Host.Button("gluegun", room, "gluegunwork");
		GameObject axe = GameObject.Find("axe"), pot = GameObject.Find("cementpot");
		Engine.Run(0.1f);

		// Drops below land on targets that no file in src/ watches: the test sends each step by
		// name the moment its drop would land, as the scene's drop target would.
		Host.Press("axebtn");
		Engine.Run(1.5f);
		DropOn(axe, GameObject.Find("bar1"), () => room.gameObject.SendMessage("bar1work"));
		Engine.Run(6f);
		Host.Press("bar1");
		Engine.Run(2.5f);
		// One broken bar does not yet turn the broom button on.
		Assert.False(Host.On("broombtn"));
		DropOn(axe, GameObject.Find("bar2"), () => room.gameObject.SendMessage("bar2work"));
		Engine.Run(6f);
		Host.Press("bar2");
		Engine.Run(2.5f);

		Host.Press("broombtn");
		Engine.Run(1.5f);
		GameObject broom = GameObject.Find("broom");
		gm.broomcheck1 = gm.broomcheck2 = gm.broomcheck3 = true; // three patches swept
		// With three patches swept, broomeffect2 must leave the broom draggable. Only the second
		// call, after broomcheck4 is set, finishes the sweep.
		room.gameObject.SendMessage("broomeffect2");
		Engine.Run(0.1f);
		Assert.NotNull(broom.GetComponent<Drag>());
		gm.broomcheck4 = true;
		room.gameObject.SendMessage("broomeffect2");
		Engine.Run(1.5f);

		Host.Press("cementbtn");
		Engine.Run(3.5f);
		DropOn(GameObject.Find("powder"), pot, () => room.gameObject.SendMessage("powdereffect"));
		Engine.Run(9f);
		DropOn(GameObject.Find("waterbucket"), pot, () => room.gameObject.SendMessage("waterbucket"));
		Engine.Run(9f);
		DropOn(GameObject.Find("tool"), pot, () => room.gameObject.SendMessage("tooleffect"));
		Engine.Run(3f);

		GameObject tool2 = GameObject.Find("tool2");
		// Four cracks here. tool2cold comes back on after each of the first three, and the fourth
		// closes the stage.
		for (int i = 1; i <= 4; i++)
		{
			GameObject crack = Host.At("crack" + i, i, 1);
			DropOn(tool2, crack, () => Host.Trigger(tool2cold, crack));
			Assert.False(tool2cold.GetComponent<BoxCollider2D>().enabled);
			Engine.Run(2.5f);
			Assert.Equal(i < 4, tool2cold.GetComponent<BoxCollider2D>().enabled);
			Assert.Equal(0f, Host.Alpha("crack" + i + "arrow"));
		}
		Engine.Run(2f);

		Host.Press("table1");
		Host.Press("gluegun");
		Engine.Run(6.5f);
		Host.Press("gluegun");
		Engine.Run(6.5f);
		// Two glue passes scale tabcrack2 to zero width and bring table2 fully in.
		Assert.Equal(0f, GameObject.Find("tabcrack2").transform.localScale.x);
		Assert.Equal(1f, Host.Alpha("table2"));
		Host.Press("bird");
		Host.Press("chappal");
		AssertNextLoadsRoomChoice(() => Selectroom.tvroom);
	}
}
