// A plain stand-in for the Unity engine, which is not rebuilt: the members that the scripts call,
// with the engine's names, and the few (Scene) that a host needs to load a scene and play frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 one => new Vector3(1f, 1f, 1f);

		public static Vector3 up => new Vector3(0f, 1f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator *(float d, Vector3 a) => a * d;

		internal N.Vector3 Numerics => new N.Vector3(x, y, z);

		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Quaternion
	{
		internal N.Quaternion value;

		internal Quaternion(N.Quaternion value)
		{
			this.value = value;
		}

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		// Turns about z, then x, then y, in degrees.
		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion(Turn(N.Vector3.UnitY, euler.y) * Turn(N.Vector3.UnitX, euler.x) * Turn(N.Vector3.UnitZ, euler.z));
		}

		static N.Quaternion Turn(N.Vector3 axis, float degrees) => N.Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180f);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);

		public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(N.Vector3.Transform(v.Numerics, q.value));
	}

	public enum Space
	{
		World,
		Self
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 here, where Unity gives the seconds since the last frame.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();

		internal static HashSet<string> heldBefore = new HashSet<string>();

		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// Any button or axis name is accepted here, reading false or 0 unless given; Unity throws
		/// for a name not set up in its input settings.
		/// </summary>
		public static bool GetButton(string buttonName) => held.Contains(buttonName);

		public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldBefore.Contains(buttonName);

		public static bool GetButtonUp(string buttonName) => !held.Contains(buttonName) && heldBefore.Contains(buttonName);

		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
	}

	public class Object
	{
		public string name;

		// The object leaves the scene at the end of the frame, or of loading.
		public static void Destroy(Object obj)
		{
			Scene.destroyed.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				// A shallow copy: fields that refer to objects still refer to the source's, where
				// Unity points references inside the copied object at the copy.
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Scene.objects.Add(this);
		}

		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls the method of that name, with the value when it takes one, on every component.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				// GetMethod finds only public methods, and a component without one is passed over
				// silently; Unity also calls non-public methods and by default reports a message
				// nothing receives.
				MethodInfo method = component.GetType().GetMethod(methodName);
				if (method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Rigidbody rigidbody => gameObject.rigidbody;
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		public Vector3 up => rotation * Vector3.up;

		public Vector3 forward => rotation * new Vector3(0f, 0f, 1f);

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			rotation = relativeTo == Space.World ? Quaternion.Euler(eulers) * rotation : rotation * Quaternion.Euler(eulers);
		}

		// Forward toward the point, up as near the world's up as it can be; straight up or down
		// keeps right along x.
		public void LookAt(Vector3 worldPosition)
		{
			N.Vector3 ahead = N.Vector3.Normalize(worldPosition.Numerics - position.Numerics);
			N.Vector3 right = N.Vector3.Cross(N.Vector3.UnitY, ahead);
			right = right.LengthSquared() < 1e-6f ? N.Vector3.UnitX : N.Vector3.Normalize(right);
			N.Vector3 above = N.Vector3.Cross(ahead, right);
			rotation = new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(right.X, right.Y, right.Z, 0f, above.X, above.Y, above.Z, 0f, ahead.X, ahead.Y, ahead.Z, 0f, 0f, 0f, 0f, 1f)));
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1f;

		public Vector3 velocity;

		Vector3 force;

		public Quaternion rotation
		{
			get => transform.rotation;
			set => transform.rotation = value;
		}

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}

		public void MoveRotation(Quaternion rot)
		{
			// The rotation changes at once here; Unity applies MoveRotation during the next
			// physics step.
			rotation = rot;
		}

		// No gravity and no collision detection.
		internal void Step()
		{
			velocity = velocity + force * (Time.deltaTime / mass);
			transform.position = transform.position + velocity * Time.deltaTime;
			force = Vector3.zero;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collider collider;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class SpringJoint : Component
	{
	}

	// The host's part: the scene of live objects, loading, and frames.
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();

		internal static List<Object> destroyed = new List<Object>();

		// Empties the scene and forgets the buttons held.
		public static void New()
		{
			objects.Clear();
			destroyed.Clear();
			Input.held.Clear();
			Input.heldBefore.Clear();
		}

		public static void Load()
		{
			Send("Main");
			Send("Start");
			End();
		}

		public static void Frame(IEnumerable<string> buttons, Dictionary<string, float> axes)
		{
			Input.heldBefore = Input.held;
			Input.held = new HashSet<string>(buttons);
			Input.axes = axes;
			Send("Update");
			foreach (GameObject gameObject in objects)
			{
				gameObject.rigidbody?.Step();
			}
			End();
		}

		static void Send(string methodName)
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				gameObject.SendMessage(methodName);
			}
		}

		static void End()
		{
			foreach (Object obj in destroyed)
			{
				objects.Remove(obj as GameObject);
			}
			destroyed.Clear();
		}
	}
}
