// The start: does the host's part. It builds one scene with every script attached and wired, loads
// it, plays one frame for each line of standard input, and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// Every object gets a Collider because the contact path below casts the target's Collider
// component and hands it to Bob's scripts.
GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f)
{
	GameObject made = new GameObject(name);
	made.transform.position = new Vector3(x, y, z);
	made.AddComponent<Collider>();
	return made;
}

// Bob starts at the origin with Head one unit above and Butt one below; Spike, Hoop and Cloud are
// the targets his scripts are wired to.
GameObject bob = Make("Bob");
GameObject head = Make("Head", 0f, 1f, 0f);
GameObject butt = Make("Butt", 0f, -1f, 0f);
GameObject spike = Make("Spike", 5f, 0f, 0f);
GameObject hoop = Make("Hoop", -5f, 0f, 0f);
GameObject cloud = Make("Cloud", 0f, 20f, 0f);
GUIText message = Make("Message").AddComponent<GUIText>();
// Head and Butt need their own Rigidbody, since a frame steps only objects that have one.
head.AddComponent<Rigidbody>();
butt.AddComponent<Rigidbody>();

bob.AddComponent<Rigidbody>();
bob.AddComponent<Move>();
DeathOnCollision death = bob.AddComponent<DeathOnCollision>();
death.textex = message;
death.bob = bob;
death.collisionWith = spike.transform;
WinTextOnEnter win = bob.AddComponent<WinTextOnEnter>();
win.textext = message;
win.collisionWith = hoop.transform;
CloudEndTextOnEnter end = bob.AddComponent<CloudEndTextOnEnter>();
end.textext = message;
end.collisionWith = cloud.transform;
ButtJumpForce buttJump = bob.AddComponent<ButtJumpForce>();
buttJump.butt = butt;
buttJump.jumpForce = 300f;
HeadJumpForce headJump = bob.AddComponent<HeadJumpForce>();
headJump.head = head;
headJump.jumpForce = 300f;
bob.AddComponent<EmptyBehaviour>();
bob.AddComponent<EmptyJumpHandler>();
bob.AddComponent<HoldJumpWatcher>();
bob.AddComponent<JumpReleaseWatcher>();
bob.AddComponent<HorizontalLeftWatcher>();
bob.AddComponent<HorizontalRightWatcher>();
bob.AddComponent<VerticalAxisWatcher>();
bob.AddComponent<VerticalDownWatcher>();
bob.AddComponent<VerticalUpWatcher>();
bob.AddComponent<TargetEnterDetector>().collisionWith = hoop.transform;
bob.AddComponent<TargetExitDetector>().collisionWith = hoop.transform;
bob.AddComponent<TargetStayDetector>().collisionWith = hoop.transform;

GameObject flap = Make("Flap");
GUIText flapText = flap.AddComponent<GUIText>();
flap.AddComponent<FlapTextOnJump>().textext = flapText;
flap.AddComponent<JumpTextClearer>().textext = flapText;
GameObject clock = Make("ClockText");
clock.AddComponent<TIME>().textex = clock.AddComponent<GUIText>();

Make("Eye", 0f, 0f, -5f).AddComponent<PlayerLookAt>().player = bob;
Make("Faller", 0f, 10f, 0f).AddComponent<Gravitas>();
Make("HourHand").AddComponent<HourHandRotator>();
Make("MinuteHand").AddComponent<MinuteHandRotator>();
Make("SecondHand").AddComponent<SecondHandRotator>();
GameObject box = Make("Box", 0f, 0f, 5f);
box.AddComponent<HoldJumpRotator>().zAxis = 90f;
box.AddComponent<HoldJumpScaler>();
Make("Riser", 3f, 0f, 0f).AddComponent<JumpRaiser>();
Make("Dropper", -3f, 0f, 0f).AddComponent<JumpDropper>();
GameObject spinner = Make("Spinner", 0f, 0f, 8f);
spinner.AddComponent<Rigidbody>();
spinner.AddComponent<RigidbodySpinner>().eulerAngleVelocity = new Vector3(0f, 90f, 0f);
Make("Turner", 6f, 0f, 6f).AddComponent<Rotate>().zAxis = 90f;
Make("Sizer", -6f, 0f, 6f).AddComponent<Scale>().scalePercentage = 50f;
GameObject doomed = Make("Doomed", 9f, 9f, 9f);
Make("Destroyer").AddComponent<ObjectDestroyer>().@object = doomed;
GameObject spawner = Make("Spawner", 10f, 0f, 0f);
// Copies land at the spawner's position plus the offset, here (10, 5, 0), and take its 45-degree
// turn about z.
spawner.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 45f));
PrefabSpawner spawn = spawner.AddComponent<PrefabSpawner>();
// The prefab is the live Cloud, so its copy, named Cloud(Clone), joins the scene during loading
// and prints at frame 0.
spawn.prefab = cloud;
spawn.location = spawner.transform;
spawn.locationOffset = new Vector3(0f, 5f, 0f);

string Show(Vector3 v)
{
	// Rounds to two places; adding 0.0 turns a negative zero, such as -0.001 rounded, into 0, so
	// it doesn't print as -0.
	return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", Math.Round(v.x, 2) + 0.0, Math.Round(v.y, 2) + 0.0, Math.Round(v.z, 2) + 0.0);
}

string State(GameObject o)
{
	Transform t = o.transform;
	string state = o.name + " position " + Show(t.position) + " up " + Show(t.up) + " forward " + Show(t.forward) + " scale " + Show(t.localScale);
	if (o.rigidbody != null)
	{
		state += " velocity " + Show(o.rigidbody.velocity);
	}
	if (o.GetComponent(typeof(GUIText)) is GUIText text)
	{
		// Newlines are escaped so each state stays on one output line; a null text prints as empty
		// quotes.
		state += " text \"" + text.text?.Replace("\n", "\\n") + "\"";
	}
	return state;
}

// Seeding with null makes every loaded object print at frame 0, since null never equals a state
// string.
Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
foreach (GameObject o in Scene.objects)
{
	shown[o] = null;
}

void Print(int frame)
{
	// The keys are copied first because removing from a dictionary while enumerating it throws; a
	// destroyed object is reported once, then forgotten.
	foreach (GameObject o in new List<GameObject>(shown.Keys))
	{
		if (!Scene.objects.Contains(o))
		{
			Console.WriteLine(frame + " " + o.name + " destroyed");
			shown.Remove(o);
		}
	}
	foreach (GameObject o in Scene.objects)
	{
		string state = State(o);
		// Prints objects not seen before, such as spawned copies, and those whose state changed;
		// unchanged ones stay silent.
		if (!shown.TryGetValue(o, out string before) || before != state)
		{
			Console.WriteLine(frame + " " + state);
			shown[o] = state;
		}
	}
}

Scene.Load();
Print(0);
string line;
// One frame per input line until end of input; frame 0 was the load.
for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
{
	List<string> buttons = new List<string>();
	Dictionary<string, float> axes = new Dictionary<string, float>();
	// A word is a held button, an axis as name=value, or a contact as kind:name, decided by its
	// first '=' or ':'. For example "Jump Horizontal=-1 hit:Spike" holds Jump, sets Horizontal to
	// -1 and sends Bob a collision with Spike.
	foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
	{
		int at = word.IndexOfAny(new[] { '=', ':' });
		if (at < 0)
		{
			buttons.Add(word);
		}
		else if (word[at] == '=')
		{
			// A value float.Parse can't read throws and ends the run; a repeated axis keeps its
			// last value.
			axes[word.Substring(0, at)] = float.Parse(word.Substring(at + 1), CultureInfo.InvariantCulture);
		}
		else
		{
			// Contacts go to Bob while he is in the scene, with a target that is in it too.
			GameObject other = Scene.objects.Find(o => o.name == word.Substring(at + 1));
			if (other != null && Scene.objects.Contains(bob))
			{
				Collider collider = (Collider)other.GetComponent(typeof(Collider));
				// Only the hit: prefix makes a collision; any other prefix is sent as a trigger
				// with the bare collider.
				if (word.StartsWith("hit:"))
				{
					bob.SendMessage("OnCollisionEnter", new Collision { collider = collider });
				}
				else
				{
					bob.SendMessage("OnTriggerEnter", collider);
				}
			}
		}
	}
	// Contacts were delivered before this frame's Update, so a Destroy they cause takes effect at
	// this frame's end. A button missing from the next line reads as released there.
	Scene.Frame(buttons, axes);
	Print(frame);
}
