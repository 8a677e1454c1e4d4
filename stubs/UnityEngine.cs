// Stand-in for the Unity 4 engine, which is not rebuilt here: only the members the scripts call,
// with a plain frame loop that the host drives through GameObject.RunFrame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A live copy of a GameObject and its components, named "name(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original;
			GameObject clone = new GameObject(from.name + "(Clone)");
			// Only this object's own components are copied; Unity's Instantiate also copies the
			// object's children.
			foreach (Component c in from.components.Where(c => !(c is Transform)))
				clone.Add((Component)c.MemberwiseClone());
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object o)
		{
			// Removal here is immediate and leaves child objects live, whereas Unity defers
			// destruction to the end of the frame and destroys the children with the object.
			o.destroyed = true;
			if (o is GameObject g) {
				GameObject.live.Remove(g);
				g.transform.parent = null;
			} else if (o is Component c) {
				c.gameObject.components.Remove(c);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleEmitter particleEmitter { get { return gameObject.components.OfType<ParticleEmitter>().FirstOrDefault(); } }

		public Component GetComponent(string type)
		{
			return gameObject.components.FirstOrDefault(c => c.GetType().Name == type);
		}
	}

	/// <summary>The engine calls Awake, Start, Update and OnGUI by name, as Unity does.</summary>
	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Call(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke(this, null);
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Add(new Transform());
			live.Add(this);
		}

		public Renderer renderer { get { return components.OfType<Renderer>().FirstOrDefault(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) {
				b.started = false;
				b.Call("Awake");
			}
			return c;
		}

		/// <summary>Stand-in only: one frame of Start and Update, then OnGUI, over every live object.</summary>
		public static void RunFrame()
		{
			List<MonoBehaviour> all = live.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in all) {
				if (b.destroyed || b.gameObject.destroyed) continue;
				if (!b.started) {
					b.started = true;
					b.Call("Start");
				}
				b.Call("Update");
			}
			GUI.shown.Clear();
			foreach (MonoBehaviour b in all)
				if (!b.destroyed && !b.gameObject.destroyed) b.Call("OnGUI");
			Input.released = -1;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		private Transform up;
		private List<Transform> children = new List<Transform>();

		public Vector3 position {
			// The world position is the parents' positions added up, with no parent rotation or
			// scale applied, unlike Unity's Transform.
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent {
			get { return up; }
			set {
				Vector3 world = position;
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
				position = world;
			}
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}

		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) {}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	/// <summary>Its fields are kept as the scripts write them, unnormalised.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees, turned about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			float half = (float)Math.PI / 360;
			Quaternion qx = new Quaternion(Mathf.Sin(x * half), 0, 0, Mathf.Cos(x * half));
			Quaternion qy = new Quaternion(0, Mathf.Sin(y * half), 0, Mathf.Cos(y * half));
			Quaternion qz = new Quaternion(0, 0, Mathf.Sin(z * half), Mathf.Cos(z * half));
			return qy * qx * qz;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Random
	{
		private static System.Random r = new System.Random();

		/// <summary>min inclusive, max exclusive.</summary>
		public static int Range(int min, int max) { return r.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public class Camera
	{
		public static Camera main = new Camera();
		public float orthographicSize = 5;
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 1/60 second per frame, where Unity measures each frame's real duration.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
	}

	public class Sprite {}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public static class Input
	{
		internal static int released = -1;
		internal static Vector2 mousePosition;

		public static bool GetMouseButtonUp(int button) { return released == button; }

		/// <summary>Stand-in only: the host releases a button at a screen point (y up); the next frame sees it.</summary>
		public static void Release(int button, float x, float y)
		{
			released = button;
			mousePosition = new Vector2(x, y);
		}
	}

	public static class GUI
	{
		/// <summary>Stand-in only: the labels of the buttons drawn in the last frame.</summary>
		public static List<string> shown = new List<string>();

		public static bool Button(Rect r, string text)
		{
			shown.Add(text);
			float top = Screen.height - Input.mousePosition.y;
			return Input.released == 0 && Input.mousePosition.x >= r.x && Input.mousePosition.x <= r.x + r.width
				&& top >= r.y && top <= r.y + r.height;
		}
	}
}
