/*
 * Checks the game scripts against the engine stub by building objects in its single static scene,
 * playing frames with chosen buttons and a Horizontal axis, and asserting on positions, turns,
 * velocities and text. The constructor empties that scene before every test. Helpers build objects
 * that carry a Collider, play one frame, and deliver contacts to Bob outside any frame. Some tests
 * call Scene.Load to send Main and Start before playing; the rest go straight to frames or
 * contacts. Expected numbers come from the stub's fixed 0.02-second frame and unit mass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time through the engine's single scene.
public class JobTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this clears the static scene, pending
	/// destructions and held buttons that the previous test left.
	/// </summary>
	public JobTests()
	{
		Scene.New();
	}

	static GameObject Make(string name)
	{
		GameObject made = new GameObject(name);
		made.AddComponent<Collider>();
		return made;
	}

	static Rigidbody Body(string name)
	{
		return Make(name).AddComponent<Rigidbody>();
	}

	/// <summary>
	/// A button listed here is held for this frame only; the next call without it reads as its
	/// release.
	/// </summary>
	static void Frame(params string[] buttons)
	{
		Scene.Frame(buttons, new Dictionary<string, float>());
	}

	/// <summary>
	/// Sets only Horizontal; every other axis reads 0 in the stub.
	/// </summary>
	static void Frame(float horizontal, params string[] buttons)
	{
		Scene.Frame(buttons, new Dictionary<string, float> { ["Horizontal"] = horizontal });
	}

	/// <summary>
	/// Delivers a contact straight to Bob's components outside any frame: a collision wrapped in a
	/// Collision, a trigger as the bare Collider.
	/// </summary>
	static void Hit(GameObject bob, GameObject other, bool trigger = false)
	{
		Collider collider = (Collider)other.GetComponent(typeof(Collider));
		bob.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? collider : new Collision { collider = collider });
	}

	static void Near(float x, float y, float z, Vector3 v)
	{
		Assert.Equal(x, v.x, 1e-4);
		Assert.Equal(y, v.y, 1e-4);
		Assert.Equal(z, v.z, 1e-4);
	}

	[Fact]
	public void JumpClearsVelocityAndPushesUpAndAgainstTheAxesOnlyUnderTheInfluence()
	{
		Rigidbody bob = Body("Bob");
		bob.gameObject.AddComponent<Move>();
		bob.velocity = new Vector3(5f, 5f, 5f);
		Rigidbody sober = Body("Sober");
		sober.gameObject.AddComponent<Move>().underTheInfluence = false;
		Scene.Load();
		// One frame with Jump and Horizontal at 1: Bob's starting (5, 5, 5) must be gone, leaving
		// (-10, 10, 0), against the axis in x and upward in y. Sober, with underTheInfluence off,
		// stays still.
		Frame(1f, "Jump");
		Near(-10f, 10f, 0f, bob.velocity);
		Near(0f, 0f, 0f, sober.velocity);
	}

	[Fact]
	public void LookFacesAgainstTheAxesAndUpWithNoInput()
	{
		GameObject bob = Make("Bob");
		Move move = bob.AddComponent<Move>();
		GameObject eye = Make("Eye");
		eye.AddComponent<PlayerLookAt>().player = bob;
		Scene.Load();
		Frame(1f);
		// With Horizontal at 1 the eye faces the unit direction halfway between -x and up.
		Near(-0.7071f, 0.7071f, 0f, eye.transform.forward);
		Frame();
		Near(0f, 1f, 0f, eye.transform.forward);
		// With no input the eye faces straight up, where the stub's LookAt keeps right along x,
		// which makes up (0, 0, -1).
		Near(0f, 0f, -1f, eye.transform.up);
		move.underTheInfluence = false;
		Frame(1f);
		Near(0f, 1f, 0f, eye.transform.forward);
	}

	[Fact]
	public void BodyPartJumpsPushAlongThisObjectsUp()
	{
		GameObject bob = Make("Bob");
		// Turned 90 degrees about z, Bob's up is (-1, 0, 0), so pushes along it land on -x.
		bob.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
		Rigidbody butt = Body("Butt");
		Rigidbody head = Body("Head");
		ButtJumpForce buttJump = bob.AddComponent<ButtJumpForce>();
		buttJump.butt = butt.gameObject;
		buttJump.jumpForce = 300f;
		HeadJumpForce headJump = bob.AddComponent<HeadJumpForce>();
		headJump.head = head.gameObject;
		headJump.jumpForce = 300f;
		Scene.Load();
		Frame("ButtJump");
		// 6 matches one Step of a 300 force: 300 × 0.02 / mass 1. The head, not pressed, stays
		// still.
		Near(-6f, 0f, 0f, butt.velocity);
		Near(0f, 0f, 0f, head.velocity);
		Frame("HeadJump");
		Near(-6f, 0f, 0f, head.velocity);
	}

	[Fact]
	public void GravitasSinks()
	{
		GameObject faller = Make("Faller");
		faller.AddComponent<Gravitas>();
		Scene.Load();
		Frame();
		// -0.1962 equals -9.81 × 0.02, one frame of the stub's fixed deltaTime.
		Near(0f, -0.1962f, 0f, faller.transform.position);
	}

	[Fact]
	public void DeathSetsTheTextAndRemovesBobAtTheFramesEnd()
	{
		GameObject bob = Make("Bob");
		GameObject spike = Make("Spike");
		DeathOnCollision death = bob.AddComponent<DeathOnCollision>();
		death.textex = Make("Message").AddComponent<GUIText>();
		death.bob = bob;
		death.collisionWith = spike.transform;
		Scene.Load();
		// The hit lands between frames; Bob stays in the scene until the next frame's end clears
		// the destroyed list.
		Hit(bob, spike);
		Assert.Contains(bob, Scene.objects);
		Frame();
		Assert.Equal("THERE IS NO WIN CONDITION\nYOU DIED THOUGH", death.textex.text);
		Assert.DoesNotContain(bob, Scene.objects);
	}

	[Fact]
	public void WinTextShowsOnTheHoop()
	{
		GameObject bob = Make("Bob");
		WinTextOnEnter win = bob.AddComponent<WinTextOnEnter>();
		win.textext = Make("Message").AddComponent<GUIText>();
		win.collisionWith = Make("Hoop").transform;
		// No Load or frame is needed: the text is set while the contact is delivered.
		Hit(bob, win.collisionWith.gameObject);
		Assert.Equal("how does croquet work?\ndid you win?\nI think you won\nwhatever", win.textext.text);
	}

	[Fact]
	public void CloudEndTextShowsOnTheCloud()
	{
		GameObject bob = Make("Bob");
		CloudEndTextOnEnter end = bob.AddComponent<CloudEndTextOnEnter>();
		end.textext = Make("Message").AddComponent<GUIText>();
		end.collisionWith = Make("Cloud").transform;
		Hit(bob, end.collisionWith.gameObject, true);
		Assert.Equal("YOU REACHED A CLOUD\n(the end)", end.textext.text);
	}

	[Fact]
	public void ContactsWithOthersChangeNothingAndTriggersActAsCollisions()
	{
		GameObject bob = Make("Bob");
		GameObject other = Make("Other");
		GUIText text = Make("Message").AddComponent<GUIText>();
		DeathOnCollision death = bob.AddComponent<DeathOnCollision>();
		death.textex = text;
		death.bob = bob;
		death.collisionWith = Make("Spike").transform;
		WinTextOnEnter win = bob.AddComponent<WinTextOnEnter>();
		win.textext = text;
		win.collisionWith = Make("Hoop").transform;
		CloudEndTextOnEnter end = bob.AddComponent<CloudEndTextOnEnter>();
		end.textext = text;
		end.collisionWith = Make("Cloud").transform;
		// Contacts with an object no script targets leave the text null and Bob in place, even
		// across a frame's end.
		Hit(bob, other);
		Hit(bob, other, true);
		Frame();
		Assert.Null(text.text);
		Assert.Contains(bob, Scene.objects);
		// Each target answers both kinds of contact: a trigger on the hoop, a collision on the
		// cloud and a trigger on the spike all act.
		Hit(bob, win.collisionWith.gameObject, true);
		Assert.StartsWith("how does", text.text);
		Hit(bob, end.collisionWith.gameObject);
		Assert.StartsWith("YOU REACHED", text.text);
		Hit(bob, death.collisionWith.gameObject, true);
		Frame();
		Assert.StartsWith("THERE IS NO WIN CONDITION", text.text);
		Assert.DoesNotContain(bob, Scene.objects);
	}

	[Fact]
	public void FlapShowsOnPressAndClearsOnRelease()
	{
		GameObject flap = Make("Flap");
		GUIText text = flap.AddComponent<GUIText>();
		flap.AddComponent<FlapTextOnJump>().textext = text;
		flap.AddComponent<JumpTextClearer>().textext = text;
		// Press sets FLAP and holding keeps it; the frame where Jump is gone from the held set but
		// was in the previous one counts as a release and empties the text.
		Frame("Jump");
		Assert.Equal("FLAP", text.text);
		Frame("Jump");
		Assert.Equal("FLAP", text.text);
		Frame();
		Assert.Equal("", text.text);
	}

	[Fact]
	public void ClockTextTellsTheTimeWhileJumpIsHeldElseItsPrompt()
	{
		GameObject clock = Make("ClockText");
		TIME time = clock.AddComponent<TIME>();
		time.textex = clock.AddComponent<GUIText>();
		// Reading the clock before and after allows for a second ticking over during the frame;
		// H:m:s has no leading zeros, so 9:05:03 reads 9:5:3.
		DateTime before = DateTime.Now;
		Frame("Jump");
		DateTime after = DateTime.Now;
		Assert.Contains(time.textex.text, new[] { before.ToString("H:m:s"), after.ToString("H:m:s") });
		Frame();
		Assert.Equal("TELL TIME\nSPACEBAR IF CORRECT", time.textex.text);
	}

	/// <summary>
	/// True when up points clockwise from 12 by value × degrees: with angle = -value × degrees, up
	/// must be (-sin angle, cos angle). For hour 3 at 30 degrees, angle is -90 degrees and up is
	/// (1, 0).
	/// </summary>
	static bool Points(Transform hand, int value, float degrees)
	{
		float angle = -value * degrees * MathF.PI / 180f;
		return Math.Abs(hand.up.x + MathF.Sin(angle)) < 1e-3f && Math.Abs(hand.up.y - MathF.Cos(angle)) < 1e-3f;
	}

	[Fact]
	public void ClockHandsPointAtTheTime()
	{
		Transform hour = Make("HourHand").AddComponent<HourHandRotator>().transform;
		Transform minute = Make("MinuteHand").AddComponent<MinuteHandRotator>().transform;
		Transform second = Make("SecondHand").AddComponent<SecondHandRotator>().transform;
		DateTime before = DateTime.Now;
		Frame();
		DateTime after = DateTime.Now;
		Assert.True(Points(hour, before.Hour, 30f) || Points(hour, after.Hour, 30f));
		Assert.True(Points(minute, before.Minute, 6f) || Points(minute, after.Minute, 6f));
		Assert.True(Points(second, before.Second, 6f) || Points(second, after.Second, 6f));
	}

	[Fact]
	public void ClockHandInTheWorldKeepsTurning()
	{
		HourHandRotator hand = Make("HourHand").AddComponent<HourHandRotator>();
		hand.relativeToWorld = true;
		hand.xAxis = 30f;
		// Starts turned 90 degrees about y; each frame must turn the hand in world space by
		// Euler(30, 0, -hour), so two frames give step × step × start applied to up.
		hand.transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
		DateTime before = DateTime.Now;
		Frame();
		Frame();
		DateTime after = DateTime.Now;
		Vector3 up = hand.transform.up;
		Assert.Contains(new[] { before.Hour, after.Hour }, hour =>
		{
			Quaternion step = Quaternion.Euler(new Vector3(30f, 0f, -hour));
			Vector3 expected = step * step * Quaternion.Euler(new Vector3(0f, 90f, 0f)) * Vector3.up;
			return Math.Abs(up.x - expected.x) + Math.Abs(up.y - expected.y) + Math.Abs(up.z - expected.z) < 1e-3f;
		});
	}

	[Fact]
	public void HoldJumpTurnsAndGrowsWhileHeld()
	{
		GameObject box = Make("Box");
		box.AddComponent<HoldJumpRotator>().zAxis = 90f;
		box.AddComponent<HoldJumpScaler>();
		Frame("Jump");
		Frame("Jump");
		Frame();
		// Two held frames give 2 × 90 × 0.02 = 3.6 degrees about z and 0.004 of growth; the
		// released third frame adds neither.
		Near(-MathF.Sin(3.6f * MathF.PI / 180f), MathF.Cos(3.6f * MathF.PI / 180f), 0f, box.transform.up);
		Near(1.004f, 1.004f, 1.004f, box.transform.localScale);
	}

	[Fact]
	public void RaiseAndDropOncePerPress()
	{
		Transform riser = Make("Riser").AddComponent<JumpRaiser>().transform;
		Transform dropper = Make("Dropper").AddComponent<JumpDropper>().transform;
		// Press, hold, release, press: two presses give 20 up and 20 down, so each press moves 10
		// and holding adds nothing.
		Frame("Jump");
		Frame("Jump");
		Frame();
		Frame("Jump");
		Near(0f, 20f, 0f, riser.position);
		Near(0f, -20f, 0f, dropper.position);
	}

	[Fact]
	public void SpinnerTurnsOnlyOnFullLeft()
	{
		Rigidbody spinner = Body("Spinner");
		spinner.gameObject.AddComponent<RigidbodySpinner>().eulerAngleVelocity = new Vector3(0f, 90f, 0f);
		// Half left turns nothing; full left turns 90 × 0.02 = 1.8 degrees about y, swinging
		// forward from +z toward +x.
		Frame(-0.5f);
		Near(0f, 0f, 1f, spinner.transform.forward);
		Frame(-1f);
		Near(MathF.Sin(1.8f * MathF.PI / 180f), 0f, MathF.Cos(1.8f * MathF.PI / 180f), spinner.transform.forward);
	}

	[Fact]
	public void RotateTurnsOnLoad()
	{
		Rotate rotate = Make("Turner").AddComponent<Rotate>();
		rotate.zAxis = 90f;
		Scene.Load();
		// The whole 90 degrees about z is applied during loading, with no frame played.
		Near(-1f, 0f, 0f, rotate.transform.up);
	}

	static Rotate Turner(bool relativeToWorld)
	{
		Rotate rotate = Make("Turner").AddComponent<Rotate>();
		rotate.zAxis = 90f;
		rotate.relativeToWorld = relativeToWorld;
		return rotate;
	}

	static HoldJumpRotator Holder(bool relativeToWorld)
	{
		HoldJumpRotator rotator = Make("Box").AddComponent<HoldJumpRotator>();
		rotator.xAxis = 0f;
		rotator.yAxis = 0f;
		// 4500 × 0.02 = 90 degrees in one held frame, the same turn as the Rotate turners make.
		rotator.zAxis = 4500f;
		rotator.relativeToWorld = relativeToWorld;
		return rotator;
	}

	[Fact]
	public void TurnsInTheWorldDifferFromSelfOnATurnedObject()
	{
		Component[] turned = { Turner(false), Turner(true), Holder(false), Holder(true) };
		foreach (Component component in turned)
		{
			// Each starts turned 90 degrees about x. A self turn multiplies on the right, so up
			// becomes the x turn of (-1, 0, 0), still (-1, 0, 0); a world turn multiplies on the
			// left, so forward, which the x turn makes (0, -1, 0), is turned about z to (1, 0, 0).
			component.transform.rotation = Quaternion.Euler(new Vector3(90f, 0f, 0f));
		}
		Scene.Load();
		Frame("Jump");
		Near(-1f, 0f, 0f, turned[0].transform.up);
		Near(1f, 0f, 0f, turned[1].transform.forward);
		Near(-1f, 0f, 0f, turned[2].transform.up);
		Near(1f, 0f, 0f, turned[3].transform.forward);
	}

	[Fact]
	public void ScaleSetsFromUnitOrCompounds()
	{
		Scale unit = Make("Sizer").AddComponent<Scale>();
		Scale compound = Make("Compounder").AddComponent<Scale>();
		compound.relativeToOriginalScale = false;
		foreach (Scale scale in new[] { unit, compound })
		{
			scale.scalePercentage = 50f;
			// From (2, 4, 8) at 50 percent, the unit one becomes 0.5 everywhere, half of scale 1,
			// while the compounding one halves what it has, giving (1, 2, 4).
			scale.transform.localScale = new Vector3(2f, 4f, 8f);
		}
		Scene.Load();
		Near(0.5f, 0.5f, 0.5f, unit.transform.localScale);
		Near(1f, 2f, 4f, compound.transform.localScale);
	}

	[Fact]
	public void ObjectDestroyerRemovesItsObjectOnLoad()
	{
		GameObject doomed = Make("Doomed");
		Make("Destroyer").AddComponent<ObjectDestroyer>().@object = doomed;
		Scene.Load();
		// A destruction during loading takes effect at Load's own end.
		Assert.DoesNotContain(doomed, Scene.objects);
	}

	[Fact]
	public void PrefabSpawnerCopiesThePrefabAtTheLocation()
	{
		GameObject cloud = Make("Cloud");
		cloud.transform.localScale = new Vector3(2f, 2f, 2f);
		PrefabSpawner spawner = Make("Spawner").AddComponent<PrefabSpawner>();
		spawner.prefab = cloud;
		spawner.location = spawner.transform;
		spawner.locationOffset = new Vector3(0f, 5f, 0f);
		spawner.transform.position = new Vector3(1f, 2f, 3f);
		spawner.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
		Scene.Load();
		// Instantiate names the copy after its source with (Clone) added.
		GameObject copy = Scene.objects.Find(o => o.name == "Cloud(Clone)");
		// The copy lands at the position plus the unrotated offset, (1, 7, 3), takes the 90-degree
		// turn so up is (-1, 0, 0), and keeps the prefab's scale, which Instantiate copies.
		Near(1f, 7f, 3f, copy.transform.position);
		Near(-1f, 0f, 0f, copy.transform.up);
		Near(2f, 2f, 2f, copy.transform.localScale);
	}
}
