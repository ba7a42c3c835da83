// Stand-in for the Unity engine (UnityEngine), which can't run here: the scene objects, components
// and services that the game's scripts call, plain and in memory. There is no renderer and no audio
// device; colliders are boxes. The frame loop that drives them is Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Unity's test of an object in a condition: true while it exists.</summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		/// <summary>Showing an object wakes its components at once: Awake where never woken, then OnEnable.</summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.Enable(this);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>A new component is woken by the next frame, so fields set after this call are in place by then.</summary>
		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			Engine.Send(this, methodName, value, true);
		}

		public static GameObject Find(string name)
		{
			return Engine.All().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.All().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(routine);
		}
	}

	/// <summary>World position is the parent's position plus localPosition; rotation is the object's own.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this); else Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this); else Engine.roots.Add(gameObject);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public int childCount { get { return children.Count; } }
		public int GetChildCount() { return children.Count; }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>A direct child, active or not.</summary>
		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}

		public void Translate(float x, float y, float z)
		{
			localPosition = localPosition + rotation * new Vector3(x, y, z);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
	}

	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		/// <summary>As in Unity, a source plays from the first frame its object is active, unless this is cleared.</summary>
		public bool playOnAwake = true;
		internal bool awoken;
		public AudioRolloffMode rolloffMode;
		public float maxDistance;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip oneShot) { }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play(string animationName) { isPlaying = true; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The active camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return Engine.All().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>A screen point x,y is the world x,y; the ray starts at the camera's depth and looks along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		}
	}

	/// <summary>A box the size of its object's localScale, centred on its world position.</summary>
	public class Collider : Component
	{
		internal Vector3 min { get { return transform.position - transform.localScale * 0.5f; } }
		internal Vector3 max { get { return transform.position + transform.localScale * 0.5f; } }
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			return Raycast(ray.origin, ray.direction, out hit);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			RaycastHit[] hits = RaycastAll(origin, direction, float.PositiveInfinity);
			hit = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		/// <summary>Hits on the boxes of active objects, nearest first; a box that holds the ray's start is not hit.</summary>
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance)
		{
			direction = direction.normalized;
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider box in Engine.Colliders())
			{
				float near = 0, far = distance;
				bool inside = true;
				for (int axis = 0; axis < 3; axis++)
				{
					float o = origin[axis], d = direction[axis], low = box.min[axis], high = box.max[axis];
					inside &= o > low && o < high;
					if (Math.Abs(d) < 1e-6f)
					{
						if (o < low || o > high) far = -1;
						continue;
					}
					float t1 = (low - o) / d, t2 = (high - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (!inside && near <= far)
					hits.Add(new RaycastHit { collider = box, distance = near, point = origin + direction * near });
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}
	}

	public enum KeyCode { None, Escape }

	/// <summary>A tap queued by the host is a touch that goes down and up within one frame.</summary>
	public static class Input
	{
		internal static bool tapped;
		internal static KeyCode key;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && tapped; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && tapped; }
		public static bool GetKeyDown(KeyCode code) { return code != KeyCode.None && code == key; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void Save() { }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>There is no renderer: nothing is drawn.</summary>
		public static void DrawRay(Vector3 start, Vector3 direction) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application
	{
		/// <summary>Not Android unless the host says so.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Engine.Quit(); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal IEnumerator body;
		internal float resumeAt;
	}

	/// <summary>The Java side of a plugin: each call is logged and kept with its arguments.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;
		public readonly List<string> Calls = new List<string>();

		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			string call = methodName + "(" + string.Join(", ", args) + ")";
			Calls.Add(call);
			Debug.Log("[Java] " + className + "." + call);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		/// <summary>Gives an object of this class.</summary>
		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)Activator.CreateInstance(typeof(T), className);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>The namespace is imported by the game's scripts; none of its members is called.</summary>
	public static class SocialPlatformsNamespace
	{
	}
}
