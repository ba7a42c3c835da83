// Stand-in for the Unity engine's (UnityEngine) player loop, for the host that plays the engine's
// part: it holds the scene, runs frames, sends messages by name and feeds taps and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Game time that one frame adds, in seconds.</summary>
		public const float Step = 0.02f;
		internal static float time;
		/// <summary>Asked to build a scene once its name is loaded; the old scene's objects are gone by then.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Set when the game quits.</summary>
		public static bool Quitted;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static string pendingLevel;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static Vector3? queuedTap;
		static KeyCode queuedKey;

		/// <summary>Every object of the scene, active or not, parents before their children.</summary>
		public static IEnumerable<GameObject> All()
		{
			Stack<Transform> open = new Stack<Transform>(roots.AsEnumerable().Reverse().Select(g => g.transform));
			while (open.Count > 0)
			{
				Transform t = open.Pop();
				yield return t.gameObject;
				for (int i = t.childCount - 1; i >= 0; i--)
					open.Push(t.GetChild(i));
			}
		}

		/// <summary>A touch that goes down and up at this screen point in the next frame.</summary>
		public static void Tap(Vector3 screenPoint) { queuedTap = screenPoint; }

		/// <summary>A key that is down in the next frame.</summary>
		public static void Key(KeyCode key) { queuedKey = key; }

		public static void Load(string level)
		{
			roots.Clear();
			coroutines.Clear();
			touching.Clear();
			pendingLevel = null;
			Application.loadedLevelName = level;
			if (SceneBuilder != null)
				SceneBuilder(level);
		}

		/// <summary>
		/// New components of active objects get Awake and OnEnable, then Start; started ones get Update;
		/// coroutines resume; colliders that begin to overlap get OnCollisionEnter. A level loaded
		/// during the frame replaces the scene at its end.
		/// </summary>
		public static void Frame()
		{
			Input.tapped = queuedTap.HasValue;
			if (queuedTap.HasValue) Input.mousePosition = queuedTap.Value;
			Input.key = queuedKey;
			queuedTap = null;
			queuedKey = KeyCode.None;

			foreach (AudioSource a in All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<AudioSource>()).Where(a => !a.awoken))
			{
				a.awoken = true;
				if (a.playOnAwake) a.Play();
			}
			List<MonoBehaviour> behaviours = Behaviours().ToList();
			foreach (MonoBehaviour b in behaviours)
				if (!b.awoken && b.gameObject.activeInHierarchy) Wake(b);
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.awoken && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.started && b.gameObject.activeInHierarchy) Call(b, "Update", null);
			foreach (Coroutine c in coroutines.ToList())
				if (time >= c.resumeAt) Resume(c);
			Collide();

			time += Step;
			Input.tapped = false;
			Input.key = KeyCode.None;
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		internal static IEnumerable<MonoBehaviour> Behaviours()
		{
			return All().SelectMany(g => g.components.OfType<MonoBehaviour>());
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>());
		}

		internal static void Enable(GameObject shown)
		{
			Stack<Transform> open = new Stack<Transform>();
			open.Push(shown.transform);
			List<MonoBehaviour> woken = new List<MonoBehaviour>();
			while (open.Count > 0)
			{
				Transform t = open.Pop();
				if (!t.gameObject.activeSelf) continue;
				woken.AddRange(t.gameObject.components.OfType<MonoBehaviour>());
				for (int i = 0; i < t.childCount; i++) open.Push(t.GetChild(i));
			}
			foreach (MonoBehaviour b in woken)
				if (b.awoken) Call(b, "OnEnable", null); else Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			b.awoken = true;
			Call(b, "Awake", null);
			Call(b, "OnEnable", null);
		}

		internal static void Send(GameObject target, string methodName, object value, bool needsReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				received |= Call(b, methodName, value);
			if (needsReceiver && !received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Calls a message by name, public or private; an exception is logged and play goes on.</summary>
		static bool Call(MonoBehaviour b, string methodName, object value)
		{
			MethodInfo method = null;
			for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				method = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == methodName);
			if (method == null) return false;
			try
			{
				method.Invoke(method.IsStatic ? null : b, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (in " + b.GetType().Name + "." + methodName + ")");
			}
			return true;
		}

		internal static Coroutine StartCoroutine(IEnumerator body)
		{
			Coroutine c = new Coroutine { body = body };
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			try
			{
				if (c.body.MoveNext())
				{
					WaitForSeconds wait = c.body.Current as WaitForSeconds;
					c.resumeAt = time + (wait == null ? Step : wait.seconds);
					return;
				}
			}
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + ": " + e.Message + " (in a coroutine)");
			}
			coroutines.Remove(c);
		}

		static void Collide()
		{
			List<Collider> boxes = Colliders().ToList();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Collider a = boxes[i], b = boxes[j];
					bool overlap = true;
					for (int axis = 0; axis < 3; axis++)
						overlap &= a.min[axis] < b.max[axis] && b.min[axis] < a.max[axis];
					if (!overlap) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (touching.Contains(pair)) continue;
					Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b }, false);
					Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a }, false);
				}
			touching = now;
		}

		/// <summary>Every script of the scene hears OnApplicationQuit, then the run ends.</summary>
		internal static void Quit()
		{
			foreach (MonoBehaviour b in Behaviours().ToList())
				Call(b, "OnApplicationQuit", null);
			Quitted = true;
		}
	}
}
