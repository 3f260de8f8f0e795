// Stand-in for the Unity engine (not the engine): objects, components, transforms and the frame
// loop that a host drives. Only the members the game calls, plus the host's part in Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string _name = string.Empty;
		internal bool destroyed;

		// A component's name is its GameObject's name, as in Unity.
		public virtual string name { get { return _name; } set { _name = value; } }

		/// <summary>
		/// Destroys at once, so the object is gone for the rest of the current frame's calls; Unity
		/// defers actual destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static T[] FindObjectsOfType<T>() where T : Object {
			return Engine.Objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<T>()).ToArray();
		}
	}

	public sealed class GameObject : Object {
		public int layer;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) {
			this.name = name;
			// Every object gets a RectTransform here, unlike Unity, where only UI objects carry
			// one and the rest a plain Transform.
			transform = new RectTransform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			c.OnAdded();
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		internal virtual void OnAdded() { }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour {
		// Runs the routine up to its first yield now, as Unity does; the rest runs frame by frame.
		public Coroutine StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext())
				Engine.Coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
			return new Coroutine();
		}
	}

	public class Transform : Component {
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent { get { return _parent; } }

		public Vector3 lossyScale {
			get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); }
		}

		public Vector3 position {
			// Ignores eulerAngles; Unity also applies each parent's rotation to the world
			// position.
			get { return _parent == null ? localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, localPosition); }
			set { localPosition = _parent == null ? value : Vector3.Unscale(value - _parent.position, _parent.lossyScale); }
		}

		public void DetachChildren() {
			foreach (Transform child in children.ToArray()) child.SetParent(null);
		}

		// Keeps the world position and scale, as Unity's SetParent(p) does.
		public void SetParent(Transform p) {
			Vector3 pos = position, scale = lossyScale;
			if (_parent != null) _parent.children.Remove(this);
			_parent = p;
			if (p != null) p.children.Add(this);
			position = pos;
			localScale = p == null ? scale : Vector3.Unscale(scale, p.lossyScale);
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta = new Vector2(100f, 100f);
		public Rect rect { get { return new Rect(-sizeDelta.x * 0.5f, -sizeDelta.y * 0.5f, sizeDelta.x, sizeDelta.y); } }
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		/// <summary>
		/// Writes to System.Diagnostics.Trace instead of Unity's console and log.
		/// </summary>
		public static void Log(object message) { System.Diagnostics.Trace.WriteLine(message); }
	}

	/// <summary>
	/// The host's side of the engine: it runs frames, feeds touches and reads what is drawn.
	/// </summary>
	public static class Engine {
		public static float FrameTime = 1f / 30f;
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> Coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		public static readonly Dictionary<int, string> LayerNames = new Dictionary<int, string>();
		public static readonly List<string> GuiLabels = new List<string>();

		/// <summary>Forgets every object and setting, for a fresh game in the same process.</summary>
		public static void Reset() {
			Objects.Clear(); Coroutines.Clear(); behaviours.Clear(); pendingStart.Clear();
			LayerNames.Clear(); GuiLabels.Clear();
			Input.touches.Clear();
			Time.deltaTime = 0f;
			TouchScreenKeyboard.current = null;
		}

		internal static void Added(Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			behaviours.Add(mb);
			Call(mb, "Awake");
			pendingStart.Add(mb);
		}

		static bool Live(MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static void Call(MonoBehaviour mb, string method) {
			MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return;
			try { m.Invoke(mb, null); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		/// <summary>One frame: pending Starts, every Update, coroutines, every OnGUI, audio time.</summary>
		public static void Frame() {
			// Every frame lasts exactly FrameTime, where Unity measures the real time of the last
			// frame.
			Time.deltaTime = FrameTime;
			MonoBehaviour[] starting = pendingStart.ToArray();
			pendingStart.Clear();
			foreach (MonoBehaviour mb in starting)
				if (!mb.destroyed) Call(mb, "Start");
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Live(mb) && !pendingStart.Contains(mb)) Call(mb, "Update");
			foreach (var co in Coroutines.ToArray()) {
				// Each routine steps once a frame whatever it yielded, while Unity waits until a
				// yielded WaitForSeconds elapses or an async request such as ResourceRequest
				// completes.
				if (co.Key.destroyed || !co.Value.MoveNext()) Coroutines.Remove(co);
			}
			GuiLabels.Clear();
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Live(mb)) Call(mb, "OnGUI");
			foreach (AudioSource source in Object.FindObjectsOfType<AudioSource>())
				source.Advance(FrameTime);
		}

		internal static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				Objects.Remove(go);
				behaviours.RemoveAll(b => b.gameObject == go);
				return;
			}
			Component comp = obj as Component;
			if (comp != null) {
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
				behaviours.Remove(comp as MonoBehaviour);
			}
		}
	}
}
