// Stand-in for the Unity engine: the members the scripts call, and Engine.Frame, the engine's part
// of a frame. Nothing is drawn; there are no physics.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { N, Escape }
	public enum ForceMode { VelocityChange }

	public class GameObject
	{
		public static List<GameObject> all = new();
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform = new();
		internal List<Component> components = new();

		public GameObject(string name, params System.Type[] types)
		{
			this.name = name;
			all.Add(this);
			components.AddRange(types.Select(t => (Component)System.Activator.CreateInstance(t)));
			components.ForEach(c => c.gameObject = this);
		}

		public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;
	}

	public class Transform { public Vector3 forward = Vector3.UnitZ; }

	public class Component
	{
		public GameObject gameObject;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class Collider : Component {}
	public class Collision { public Collider collider; }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.all.Find(o => o.activeSelf && o.tag == "MainCamera")?.GetComponent<Camera>();
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<(double due, IEnumerator routine)> waits = new();

		internal object Send(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

		public void StartCoroutine(string method) => StartCoroutine((IEnumerator)Send(method));

		/// <summary>
		/// Handles only WaitForSeconds yields; any other yield throws here, unlike Unity, which
		/// also accepts null.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				waits.Add((Engine.time + ((WaitForSeconds)routine.Current).seconds, routine));
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Input
	{
		public static KeyCode? key;
		/// <summary>
		/// Down and up are both true in the same frame, unlike Unity.
		/// </summary>
		public static bool GetKeyDown(KeyCode k) => key == k;
		public static bool GetKeyUp(KeyCode k) => key == k;
	}

	public static class Time { public static float deltaTime; }
	public static class Debug { public static void Log(object message) {} }

	public static class Application
	{
		public static string url;
		public static bool quit;
		/// <summary>
		/// Only records the address or sets a flag, unlike Unity, which opens the page and quits
		/// the player.
		/// </summary>
		public static void OpenURL(string address) => url = address;
		public static void Quit() => quit = true;
	}

	public static class Engine
	{
		public static double time;

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			var active = GameObject.all.Where(o => o.activeSelf).ToList();
			var scripts = active.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
			foreach (var s in scripts.Where(s => !s.started))
			{
				s.started = true;
				s.Send("Start");
			}
			// Sends OnCollisionStay every frame for each collider on any other active object, with
			// no contact test, unlike Unity.
			foreach (var s in scripts.Where(s => s.rigidbody != null))
				foreach (var c in active.Where(o => o != s.gameObject).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
					s.Send("OnCollisionStay", new Collision { collider = c });
			foreach (var s in scripts)
				s.Send("Update");
			foreach (var s in scripts)
				foreach (var w in s.waits.Where(w => w.due <= time).ToList())
				{
					s.waits.Remove(w);
					s.StartCoroutine(w.routine);
				}
		}
	}
}
