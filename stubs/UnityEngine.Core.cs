// Stand-in for the Unity engine's object model and frame loop: Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform, coroutines and Invoke. Engine is the host's entry, no Unity API:
// it runs one frame and empties the scene between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed, dying;
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) => !ReferenceEquals (o, null) && !o.destroyed;
		public static bool operator == (Object a, Object b) { bool x = a, y = b; return x ? ReferenceEquals (a, b) : !y; }
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => ReferenceEquals (this, o);
		public override int GetHashCode () => base.GetHashCode ();

		/// <summary>Removes a GameObject or a component at the end of the frame.</summary>
		public static void Destroy (Object o) { if (o) { o.dying = true; Engine.doomed.Add (o); } }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			transform = (Transform)Attach (new Transform ());
			Engine.objects.Add (this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool CompareTag (string t) => tag == t;

		internal List<GameObject> Tree () => new[] { this }.Concat (transform.children.SelectMany (c => c.gameObject.Tree ())).ToList ();

		public void SetActive (bool value)
		{
			var tree = Tree ();
			var was = tree.Select (g => g.activeInHierarchy).ToList ();
			active = value;
			for (int i = 0; i < tree.Count; i++)
				if (tree [i].activeInHierarchy != was [i])
					foreach (var b in tree [i].components.OfType<MonoBehaviour> ().ToList ())
						if (value) b.Wake (); else if (b.enabled) b.Call ("OnDisable");
		}

		Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b && activeInHierarchy) b.Wake ();
			return c;
		}

		public T AddComponent<T> () where T : Component => (T)Attach ((Component)Activator.CreateInstance (typeof (T), true));
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T[] GetComponentsInChildren<T> () => Tree ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<T> ()).ToArray ();

		/// <summary>Calls the named method, public or not, on every script of this object.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			var args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
				received |= b.Call (methodName, args);
			if (!received) Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Compares the whole name only, so a path with '/', which Unity walks down the hierarchy,
		/// finds nothing here. The first active match in creation order wins.
		/// </summary>
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (g => g && g.activeInHierarchy && g.name == name);
		/// <summary>
		/// Any tag string is accepted, and one with no active match gives null; Unity throws for a
		/// tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.FirstOrDefault (g => g && g.activeInHierarchy && g.tag == tag);

		internal void Remove ()
		{
			foreach (var g in Tree ()) {
				foreach (var c in g.components.ToList ()) c.Remove ();
				g.destroyed = true;
				Engine.objects.Remove (g);
			}
			if (transform.parent != null) transform.parent.children.Remove (transform);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public T[] GetComponentsInChildren<T> () => gameObject.GetComponentsInChildren<T> ();
		public bool CompareTag (string t) => gameObject.CompareTag (t);
		public void SendMessage (string methodName, object value = null) => gameObject.SendMessage (methodName, value);

		/// <summary>
		/// Only OnDisable is sent; Unity also sends OnDestroy to a script that is destroyed.
		/// </summary>
		internal virtual void Remove ()
		{
			if (this is MonoBehaviour b && b.enabled && gameObject.activeInHierarchy) b.Call ("OnDisable");
			gameObject.components.Remove (this);
			destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled {
			get => on;
			set {
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour b && gameObject.activeInHierarchy) b.Call (value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal int frame;
		internal float wakeAt;
		internal bool stopped;

		internal void Step ()
		{
			if (stopped || !body.MoveNext () || stopped) { stopped = true; return; }
			frame = Time.frameCount;
			// Only WaitForSeconds delays by time. Any other yielded value waits one frame,
			// including a Coroutine or nested IEnumerator; Unity waits for those to finish.
			wakeAt = body.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

		internal void Wake ()
		{
			if (!awoken) { awoken = true; Call ("Awake"); }
			if (enabled && gameObject.activeInHierarchy) Call ("OnEnable");
		}

		/// <summary>Runs the named engine message or SendMessage target, if the script has it.</summary>
		internal bool Call (string method, params object[] args)
		{
			var key = (GetType (), method, args.Length);
			if (!methods.TryGetValue (key, out var m)) {
				// Like the engine, a message that a base class declares, private or not, is found too.
				for (var t = GetType (); m == null && t != null; t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (x => x.Name == method && x.GetParameters ().Length == args.Length);
				methods [key] = m;
			}
			if (m == null) return false;
			try {
				m.Invoke (this, args);
			} catch (TargetInvocationException e) {
				// The script's exception is rethrown and ends Frame or the calling method; Unity
				// logs an exception thrown in a message and goes on with the other scripts.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}

		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Time.time + time, Time.frameCount));

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var c = new Coroutine { owner = this, body = routine };
			Engine.routines.Add (c);
			c.Step ();
			return c;
		}

		public void StopAllCoroutines ()
		{
			foreach (var c in Engine.routines.Where (c => c.owner == (object)this)) c.stopped = true;
		}

		public static void print (object message) => Debug.Log (message);
	}

	public class Transform : Component
	{
		Vector3 lp, ls = Vector3.one;
		Quaternion lr = Quaternion.identity;
		Transform p;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get => p;
			set {
				// Local scale is left unchanged, so world scale shifts under a scaled parent;
				// Unity's parent setter keeps world scale as well.
				var pos = position; var rot = rotation;
				p?.children.Remove (this);
				p = value;
				p?.children.Add (this);
				position = pos; rotation = rot;
			}
		}
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];

		public Vector3 localPosition { get => lp; set => lp = value; }
		public Quaternion localRotation { get => lr; set => lr = value; }
		public Vector3 localScale { get => ls; set => ls = value; }
		public Vector3 lossyScale => p == null ? ls : Vector3.Scale (p.lossyScale, ls);
		public Vector3 position { get => p == null ? lp : p.TransformPoint (lp); set => lp = p == null ? value : p.InverseTransformPoint (value); }
		public Quaternion rotation { get => p == null ? lr : p.rotation * lr; set => lr = p == null ? value : Quaternion.Inverse (p.rotation) * value; }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint (Vector3 v) => position + rotation * Vector3.Scale (lossyScale, v);
		public Vector3 InverseTransformPoint (Vector3 v)
		{
			var d = Quaternion.Inverse (rotation) * (v - position);
			var s = lossyScale;
			return new Vector3 (d.x / s.x, d.y / s.y, d.z / s.z);
		}

		public void Rotate (Vector3 eulers) => lr = lr * Quaternion.Euler (eulers);
		public void Rotate (float x, float y, float z) => Rotate (new Vector3 (x, y, z));
		public void Translate (float x, float y, float z) => position += rotation * new Vector3 (x, y, z);
		public void LookAt (Transform target) => LookAt (target.position);
		public void LookAt (Vector3 worldPosition)
		{
			var d = worldPosition - position;
			if (d.magnitude > 0) rotation = Quaternion.LookRotation (d);
		}
	}

	/// <summary>The host's entry, no Unity API: runs frames, feeds input and keeps what was shown.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> doomed = new List<Object> ();
		internal static readonly List<Coroutine> routines = new List<Coroutine> ();
		internal static readonly List<(MonoBehaviour owner, string method, float at, int frame)> invokes = new List<(MonoBehaviour, string, float, int)> ();
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();
		/// <summary>Keys pressed down in the next frame.</summary>
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		/// <summary>The fingers on the screen.</summary>
		public static readonly List<Touch> touches = new List<Touch> ();
		/// <summary>What Debug.Log printed since the last Reset.</summary>
		public static readonly List<string> log = new List<string> ();
		/// <summary>What GUI.DrawTexture drew in the last frame.</summary>
		public static readonly List<(Rect rect, Texture texture)> drawn = new List<(Rect, Texture)> ();
		/// <summary>What Gizmos.DrawLine drew since the last Reset.</summary>
		public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3, Vector3)> ();

		static IEnumerable<MonoBehaviour> Live () =>
			objects.Where (g => g && g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ()
				.Where (b => b && !b.dying && !b.gameObject.dying && b.enabled && b.gameObject.activeInHierarchy);

		/// <summary>Runs one frame of the given length in real seconds.</summary>
		public static void Frame (float seconds = 1f / 30)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Time.fixedTime = Time.time;
			// No FixedUpdate or physics step runs here; Unity calls FixedUpdate before Update.
			foreach (var b in Live ().Where (b => !b.started)) { b.started = true; b.Call ("Start"); }
			foreach (var b in Live ().Where (b => b.started)) b.Call ("Update");
			foreach (var i in invokes.Where (i => i.at <= Time.time && i.frame < Time.frameCount).ToList ())
				if (i.owner && i.owner.gameObject.activeInHierarchy && invokes.Remove (i)) i.owner.Call (i.method);
			// A coroutine on an inactive object only pauses and resumes when the object is active
			// again; Unity stops all coroutines of a GameObject when it is deactivated.
			foreach (var c in routines.ToList ())
				if (!c.stopped && c.owner && c.owner.gameObject.activeInHierarchy && c.frame < Time.frameCount && c.wakeAt <= Time.time) c.Step ();
			routines.RemoveAll (c => c.stopped || !c.owner);
			foreach (var b in Live ().Where (b => b.started)) b.Call ("LateUpdate");
			drawn.Clear ();
			// OnGUI runs once per frame; Unity calls it at least twice a frame, once per GUI
			// event.
			foreach (var b in Live ().Where (b => b.started)) b.Call ("OnGUI");
			Flush ();
			keys.Clear ();
		}

		static void Flush ()
		{
			foreach (var o in doomed.ToList ()) {
				if (o is GameObject g && g) g.Remove ();
				else if (o is Component c && c) c.Remove ();
			}
			doomed.Clear ();
		}

		/// <summary>Empties the scene, time, PlayerPrefs, input, logs and level.</summary>
		public static void Reset ()
		{
			doomed.AddRange (objects.Where (g => g.transform.parent == null));
			Flush ();
			objects.Clear (); routines.Clear (); invokes.Clear (); prefs.Clear ();
			keys.Clear (); touches.Clear (); log.Clear (); drawn.Clear (); lines.Clear ();
			Time.timeScale = 1; Time.time = Time.deltaTime = Time.timeSinceLevelLoad = Time.fixedTime = 0; Time.frameCount = 0;
			Application.loadedLevel = 0; Application.loadedLevelName = null;
			Screen.width = 800; Screen.height = 480;
			RenderSettings.fogDensity = 0;
		}

		/// <summary>Sets the screen size in pixels.</summary>
		public static void SetScreen (int width, int height) { Screen.width = width; Screen.height = height; }
	}
}
