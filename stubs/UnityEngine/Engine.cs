// Stand-in for the Unity engine's runtime: the frame loop and life cycle (Awake, OnEnable, Start,
// FixedUpdate, Update, Invoke, coroutines, Destroy, LoadLevel), Instantiate's cloning, SendMessage,
// the plain 2D contacts and 3D raycast, and the static services the game calls (Time, Input, Screen,
// Application, PlayerPrefs, Physics). The engine is not on these machines. The class Engine is the
// host's side of it: the host registers the scenes, runs the frames and feeds the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape, R }

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum SystemLanguage { English, Spanish, Unknown }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int frame;
		internal bool done;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
		public static int frameCount;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>What the host set for this frame.</summary>
	public static class Input
	{
		public static Touch[] touches { get { return Engine.touches.ToArray(); } }
		public static int touchCount { get { return Engine.touches.Count; } }
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }

		public static Touch GetTouch(int index) { return Engine.touches[index]; }
		public static bool GetButtonDown(string name) { return Engine.pressed.Contains(name); }
		public static bool GetButtonUp(string name) { return Engine.released.Contains(name); }
		public static bool GetMouseButtonDown(int button) { return Engine.pressed.Contains("Mouse" + button); }
		public static bool GetMouseButtonUp(int button) { return Engine.released.Contains("Mouse" + button); }
		public static bool GetKeyDown(KeyCode key) { return Engine.pressed.Contains(key.ToString()); }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int loadedLevel = -1;
		public static string loadedLevelName = string.Empty;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			int index = Engine.scenes.FindIndex(s => s.Key == name);
			// An unknown name throws here, whereas Unity logs an error and loads nothing.
			if (index < 0) throw new ArgumentException("Level '" + name + "' is not in the build");
			Engine.pendingLevel = index;
		}

		/// <summary>
		/// The index is not checked here, so a bad one fails only when the frame ends and
		/// scenes[index] is read; Unity logs an error instead.
		/// </summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void OpenURL(string url) { Engine.Say("OpenURL " + url); }

		public static void Quit() { Engine.quit = true; Engine.Say("Quit"); }
	}

	/// <summary>Kept in one plain file, one "type key value" line each; Save writes it.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string file = "playerprefs.txt";

		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(file)) return values;
				foreach (string line in File.ReadAllLines(file))
				{
					string[] p = line.Split(new[] { '\t' }, 3);
					if (p.Length < 3) continue;
					if (p[0] == "i") values[p[1]] = int.Parse(p[2], CultureInfo.InvariantCulture);
					else if (p[0] == "f") values[p[1]] = float.Parse(p[2], CultureInfo.InvariantCulture);
					else values[p[1]] = p[2].Replace("\\n", "\n");
				}
				return values;
			}
		}

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return GetString(key, string.Empty); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }

		/// <summary>
		/// Nothing reaches the file until Save is called, whereas Unity also writes PlayerPrefs
		/// when the application quits.
		/// </summary>
		public static void Save()
		{
			File.WriteAllLines(file, Values.Select(kv => (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + kv.Key + "\t"
				+ (kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture)
				: Convert.ToString(kv.Value, CultureInfo.InvariantCulture).Replace("\n", "\\n"))));
		}
	}

	public static class Physics
	{
		/// <summary>The nearest enabled BoxCollider on an active scene object of a layer in layerMask that the ray crosses within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject o in Engine.objects.ToArray())
			{
				if (!o.activeInHierarchy || (layerMask & 1 << o.layer) == 0) continue;
				foreach (Component c in o.components)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || !box.enabled) continue;
					// The box is taken as axis-aligned: the object's rotation moves its centre but
					// does not turn the box. Only BoxColliders are hit, where Unity tests every 3D
					// collider in its true orientation.
					Vector3 s = o.transform.lossyScale, centre = o.transform.TransformPoint(box.center);
					Vector3 half = new Vector3(Math.Abs(box.size.x * s.x), Math.Abs(box.size.y * s.y), Math.Abs(box.size.z * s.z)) * 0.5f;
					float t = Cross(ray, centre - half, centre + half);
					if (t >= 0 && t <= maxDistance && t < best)
					{
						best = t;
						hit.distance = t;
						hit.point = ray.origin + ray.direction * t;
						hit.transform = o.transform;
					}
				}
			}
			return best < float.MaxValue;
		}

		static float Cross(Ray ray, Vector3 min, Vector3 max)
		{
			// Because near starts at 0, a ray that begins inside a box hits it at distance 0.
			// Unity's Raycast does not report colliders that contain the ray's origin.
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-6f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return -1;
			}
			return near;
		}
	}

	/// <summary>The project's layer collision matrix: pairs of layers whose colliders never meet.</summary>
	public static class Physics2D
	{
		internal static readonly HashSet<int> ignored = new HashSet<int>();

		public static void IgnoreLayerCollision(int a, int b) { ignored.Add(a * 32 + b); ignored.Add(b * 32 + a); }
	}

	/// <summary>The host's side of the engine: scenes, frames, input, and what the game reports.</summary>
	public static class Engine
	{
		internal class Invocation
		{
			internal MonoBehaviour target;
			internal string method;
			internal float time, repeat;
		}

		/// <summary>The scenes in build order: a name and what builds it.</summary>
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		/// <summary>What the game showed the host: loads, URLs, the quit, ads.</summary>
		public static readonly List<string> log = new List<string>();
		/// <summary>The exceptions scripts threw.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		public static TextWriter output = Console.Out;
		public static TextWriter errorOutput = Console.Error;
		public static bool quit;

		public static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition;
		internal static readonly HashSet<string> pressed = new HashSet<string>(), released = new HashSet<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<float, Object>> destroyQueue = new List<KeyValuePair<float, Object>>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
		static HashSet<Tuple<Collider2D, Collider2D>> contacts = new HashSet<Tuple<Collider2D, Collider2D>>();
		internal static bool building;
		internal static int pendingLevel = -1;

		public static void Say(string line)
		{
			log.Add(line);
			output.WriteLine(line);
		}

		internal static void Report(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			errors.Add(e);
			errorOutput.WriteLine(e);
		}

		public static GameObject[] sceneObjects { get { return objects.ToArray(); } }

		internal static void Register(GameObject o) { objects.Add(o); }

		/// <summary>Takes an object and its children out of the scene: a prefab gets no messages and Find does not see it.</summary>
		public static GameObject Prefab(GameObject o)
		{
			o.inScene = false;
			objects.Remove(o);
			foreach (Transform child in o.transform.children) Prefab(child.gameObject);
			return o;
		}

		/// <summary>Destroys everything and starts time, input and the log afresh.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects.ToArray())
			{
				o.destroyed = true;
				foreach (Component c in o.components) c.destroyed = true;
			}
			objects.Clear(); destroyQueue.Clear(); invokes.Clear(); coroutines.Clear(); startQueue.Clear(); contacts.Clear();
			touches.Clear(); pressed.Clear(); released.Clear(); log.Clear(); errors.Clear();
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			pendingLevel = -1; quit = false; building = false;
			Application.loadedLevel = -1; Application.loadedLevelName = string.Empty;
		}

		/// <summary>Loads a scene at once, as the engine does at start.</summary>
		public static void LoadLevel(int index)
		{
			foreach (GameObject o in objects.ToArray())
				if (!o.destroyed && o.transform.parent == null && !o.kept) DestroyNow(o);
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			Say("LoadLevel " + scenes[index].Key);
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null && o.activeInHierarchy) Activate(o);
		}

		/// <summary>Presses a button or key (Fire1, Fire2, Mouse0, Escape, R) for the next frame; it stays held until Release.</summary>
		public static void Press(string name) { pressed.Add(name); }

		public static void Release(string name) { released.Add(name); }

		/// <summary>Runs one frame of dt unscaled seconds.</summary>
		public static void Frame(float dt)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			RunStarts();
			if (Time.timeScale > 0)
			{
				// FixedUpdate and the physics step run once per frame with the whole scaled
				// deltaTime, where Unity runs them on a fixed timestep, zero or more times a
				// frame.
				Broadcast("FixedUpdate");
				Step(Time.deltaTime);
			}
			RunStarts();
			Broadcast("Update");
			RunInvokes();
			RunCoroutines();
			RunDestroys();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel(level);
			}
			pressed.Clear();
			released.Clear();
			for (int i = touches.Count - 1; i >= 0; i--)
			{
				Touch t = touches[i];
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { touches.RemoveAt(i); continue; }
				t.phase = TouchPhase.Stationary;
				t.deltaPosition = Vector2.zero;
				touches[i] = t;
			}
		}

		static void Broadcast(string message)
		{
			foreach (GameObject o in objects.ToArray())
			{
				if (!o.activeInHierarchy) continue;
				foreach (Component c in o.components.ToArray())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m != null && m.started && m.enabled && !m.destroyed && o.activeInHierarchy) Call(m, message, null);
				}
			}
		}

		// ---------------- life cycle ----------------

		internal static void Activate(GameObject o)
		{
			foreach (Component c in o.components.ToArray()) Wake(c);
			foreach (Transform child in o.transform.children.ToArray())
				if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null || m.destroyed || !m.gameObject.activeInHierarchy) return;
			if (!m.awoken)
			{
				m.awoken = true;
				Call(m, "Awake", null);
			}
			if (m.enabled && !m.onEnableCalled && m.gameObject.activeInHierarchy)
			{
				m.onEnableCalled = true;
				Call(m, "OnEnable", null);
			}
			if (!m.started && !m.startQueued)
			{
				m.startQueued = true;
				startQueue.Add(m);
			}
		}

		internal static void Disable(MonoBehaviour m)
		{
			if (!m.onEnableCalled) return;
			m.onEnableCalled = false;
			Call(m, "OnDisable", null);
		}

		internal static void ActiveChanged(GameObject o, bool nowActive)
		{
			if (nowActive) { Activate(o); return; }
			Deactivate(o);
		}

		static void Deactivate(GameObject o)
		{
			foreach (Component c in o.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m == null) continue;
				coroutines.RemoveAll(r => r.owner == m);
				Disable(m);
			}
			foreach (Transform child in o.transform.children.ToArray()) Deactivate(child.gameObject);
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 10 && startQueue.Count > 0; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour m in startQueue.ToArray())
				{
					if (m.destroyed) { startQueue.Remove(m); continue; }
					if (!m.gameObject.activeInHierarchy || !m.enabled) continue;
					startQueue.Remove(m);
					m.started = true;
					any = true;
					Call(m, "Start", null);
				}
				if (!any) break;
			}
		}

		static void RunDestroys()
		{
			foreach (KeyValuePair<float, Object> d in destroyQueue.ToArray())
			{
				if (d.Key > Time.time) continue;
				destroyQueue.Remove(d);
				DestroyNow(d.Value);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject o = obj as GameObject;
			if (o != null)
			{
				if (o.inScene && o.activeInHierarchy) Deactivate(o);
				Erase(o);
				if (o.transform.parent != null) o.transform.SetParentRaw(null);
				return;
			}
			MonoBehaviour m = obj as MonoBehaviour;
			if (m != null)
			{
				Disable(m);
				if (m.awoken) Call(m, "OnDestroy", null);
				Forget(m);
			}
			Component c = obj as Component;
			if (c != null) c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}

		static void Erase(GameObject o)
		{
			foreach (Component c in o.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null && m.awoken) Call(m, "OnDestroy", null);
				if (m != null) Forget(m);
				c.destroyed = true;
			}
			foreach (Transform child in o.transform.children.ToArray()) Erase(child.gameObject);
			objects.Remove(o);
			o.destroyed = true;
		}

		static void Forget(MonoBehaviour m)
		{
			invokes.RemoveAll(i => i.target == m);
			coroutines.RemoveAll(r => r.owner == m);
			startQueue.Remove(m);
		}

		// ---------------- messages ----------------

		static readonly Dictionary<Tuple<Type, string>, MethodInfo[]> methodCache = new Dictionary<Tuple<Type, string>, MethodInfo[]>();

		static MethodInfo[] Methods(Type type, string name)
		{
			Tuple<Type, string> key = Tuple.Create(type, name);
			MethodInfo[] found;
			if (methodCache.TryGetValue(key, out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethod
						&& !list.Any(l => l.GetBaseDefinition() == mi.GetBaseDefinition())) list.Add(mi);
			}
			found = list.ToArray();
			methodCache[key] = found;
			return found;
		}

		/// <summary>Calls the named method on m, as the engine sends a message: without the argument where the method takes none, and a Vector3 reaches a Vector2 as its x and y. An IEnumerator result runs as a coroutine.</summary>
		internal static bool Call(MonoBehaviour m, string name, object arg)
		{
			MethodInfo[] methods = Methods(m.GetType(), name);
			if (methods.Length == 0) return false;
			MethodInfo method = methods.FirstOrDefault(mi => mi.GetParameters().Length == (arg == null ? 0 : 1)) ?? methods[0];
			object[] args = new object[0];
			if (method.GetParameters().Length == 1)
			{
				Type p = method.GetParameters()[0].ParameterType;
				object value = arg;
				if (p == typeof(Vector2) && arg is Vector3) value = (Vector2)(Vector3)arg;
				else if (p == typeof(Vector3) && arg is Vector2) value = (Vector3)(Vector2)arg;
				else if (value == null && p.IsValueType) value = Activator.CreateInstance(p);
				args = new[] { value };
			}
			try
			{
				IEnumerator routine = method.Invoke(m, args) as IEnumerator;
				if (routine != null) StartCoroutine(m, routine);
			}
			catch (Exception e)
			{
				Report(e);
			}
			return true;
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, time = Time.time + time, repeat = repeat });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.OrderBy(i => i.time).ToArray())
			{
				if (i.time > Time.time || !invokes.Contains(i)) continue;
				if (i.target.destroyed) { invokes.Remove(i); continue; }
				if (i.repeat > 0) i.time += i.repeat;
				else invokes.Remove(i);
				Call(i.target, i.method, null);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, frame = Time.frameCount };
			if (!owner.gameObject.activeInHierarchy)
			{
				Report(new InvalidOperationException("Coroutine couldn't be started because " + owner.name + " is inactive"));
				return c;
			}
			Resume(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
				WaitForSeconds wait = c.routine.Current as WaitForSeconds;
				// Only WaitForSeconds delays. Any other yielded value, including a nested
				// Coroutine or WaitForEndOfFrame, resumes the routine on the next frame, where
				// Unity waits for the nested coroutine or for the end of the frame.
				c.resumeAt = wait != null ? Time.time + wait.seconds : 0;
			}
			catch (Exception e)
			{
				c.done = true;
				Report(e);
			}
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.frame == Time.frameCount || c.resumeAt > Time.time || !coroutines.Contains(c)) continue;
				c.frame = Time.frameCount;
				Resume(c);
				if (c.done) coroutines.Remove(c);
			}
		}

		// ---------------- Instantiate ----------------

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> pairs = new List<Component>();
			bool wasBuilding = building;
			building = true;
			GameObject clone;
			try
			{
				clone = CopyTree(source, map, pairs);
				for (int i = 0; i < pairs.Count; i += 2) CopyFields(pairs[i], pairs[i + 1], map);
			}
			finally { building = wasBuilding; }
			clone.name = source.name + "(Clone)";
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			if (!building && clone.activeInHierarchy) Activate(clone);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<Component> pairs)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.selfActive = source.selfActive;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component n = copy.Attach(c.GetType());
				map[c] = n;
				pairs.Add(c);
				pairs.Add(n);
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, map, pairs).transform.SetParentRaw(copy.transform);
			return copy;
		}

		/// <summary>The engine's own components copy their whole state; a script copies its public and [SerializeField] fields.</summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				bool engineType = t.Namespace == "UnityEngine";
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!engineType && (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
			to.OnCloned();
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			// Values that are neither engine objects nor arrays are shared, so a List or a
			// serializable class in a field is the same instance in the original and the clone.
			// Unity's Instantiate gives the clone its own copy.
			return value;
		}

		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

		internal static Type FindType(string name)
		{
			Type found;
			if (typeCache.TryGetValue(name, out found)) return found;
			found = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
				.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
			if (found == null) throw new ArgumentException("No component type named " + name);
			typeCache[name] = found;
			return found;
		}

		// ---------------- physics ----------------

		struct Shape
		{
			public Collider2D collider;
			public Vector2 centre, half;
			public float radius;
			public bool circle;
		}

		/// <summary>Moves the bodies, then tells both objects of each pair of colliders that began to overlap.</summary>
		static void Step(float dt)
		{
			List<Shape> shapes = new List<Shape>();
			foreach (GameObject o in objects.ToArray())
			{
				if (!o.activeInHierarchy) continue;
				Rigidbody2D body = o.rigidbody2D;
				if (body != null) body.Step(dt);
			}
			foreach (GameObject o in objects.ToArray())
			{
				if (!o.activeInHierarchy) continue;
				foreach (Component c in o.components)
				{
					Collider2D col = c as Collider2D;
					if (col == null || !col.enabled) continue;
					Shape s = new Shape { collider = col, centre = o.transform.position };
					CircleCollider2D circle = col as CircleCollider2D;
					if (circle != null) { s.circle = true; s.radius = circle.worldRadius; }
					else s.half = (Vector2)col.bounds.extents;
					shapes.Add(s);
				}
			}
			HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>>();
			List<Tuple<Collider2D, Collider2D>> began = new List<Tuple<Collider2D, Collider2D>>();
			for (int i = 0; i < shapes.Count; i++)
				for (int j = i + 1; j < shapes.Count; j++)
				{
					if (Physics2D.ignored.Contains(shapes[i].collider.gameObject.layer * 32 + shapes[j].collider.gameObject.layer)) continue;
					// Any two colliders can meet here, even when neither has a Rigidbody2D,
					// whereas Unity reports a contact only when at least one of them has a body.
					if (!Overlap(shapes[i], shapes[j])) continue;
					Tuple<Collider2D, Collider2D> pair = Tuple.Create(shapes[i].collider, shapes[j].collider);
					now.Add(pair);
					// A parent and its child do not begin a contact, but one they had goes on while they are joined.
					if (!contacts.Contains(pair) && !Related(shapes[i].collider.transform, shapes[j].collider.transform)) began.Add(pair);
				}
			contacts = now;
			// Only the start of a contact is sent; there is no Stay or Exit message for collisions
			// or triggers as Unity has.
			foreach (Tuple<Collider2D, Collider2D> pair in began)
			{
				Collider2D a = pair.Item1, b = pair.Item2;
				if (!Live(a) || !Live(b)) continue;
				if (a.isTrigger || b.isTrigger)
				{
					Send(a.gameObject, "OnTriggerEnter2D", b);
					if (Live(a) && Live(b)) Send(b.gameObject, "OnTriggerEnter2D", a);
				}
				else
				{
					Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject, rigidbody = b.body });
					if (Live(a) && Live(b)) Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject, rigidbody = a.body });
				}
			}
		}

		static void Send(GameObject o, string message, object arg) { o.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver); }

		static bool Live(Collider2D c) { return !c.destroyed && c.enabled && c.gameObject.activeInHierarchy; }

		static bool Related(Transform a, Transform b)
		{
			for (Transform t = a.parent; t != null; t = t.parent) if (t == b) return true;
			for (Transform t = b.parent; t != null; t = t.parent) if (t == a) return true;
			return false;
		}

		static bool Overlap(Shape a, Shape b)
		{
			if (a.circle && b.circle) return (a.centre - b.centre).magnitude < a.radius + b.radius;
			if (!a.circle && !b.circle)
				return Math.Abs(a.centre.x - b.centre.x) < a.half.x + b.half.x && Math.Abs(a.centre.y - b.centre.y) < a.half.y + b.half.y;
			Shape c = a.circle ? a : b, box = a.circle ? b : a;
			Vector2 nearest = new Vector2(Mathf.Clamp(c.centre.x, box.centre.x - box.half.x, box.centre.x + box.half.x),
				Mathf.Clamp(c.centre.y, box.centre.y - box.half.y, box.centre.y + box.half.y));
			return (nearest - c.centre).magnitude < c.radius;
		}
	}
}
