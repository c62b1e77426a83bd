using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part: starts the engine on the scenes, runs the frames and feeds the player's input,
/// and shows what a player would see.
/// </summary>
public static class Host
{
	public const float FrameTime = 1f / 60;

	static readonly Dictionary<string, int> fingers = new Dictionary<string, int>();
	static readonly Dictionary<string, Camera> fingerCameras = new Dictionary<string, Camera>();
	static int nextFinger;

	/// <summary>Loads the first scene, on this platform and machine language, keeping progress in prefsPath.</summary>
	public static void Start(RuntimePlatform platform, SystemLanguage language, string prefsPath)
	{
		Engine.Reset();
		fingers.Clear();
		fingerCameras.Clear();
		Application.platform = platform;
		Application.systemLanguage = language;
		PlayerPrefs.path = prefsPath;
		Scenes.Register();
		Engine.LoadLevel(0);
	}

	/// <summary>Runs that many seconds of frames at 60 a second.</summary>
	public static void Wait(float seconds)
	{
		int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
		for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame(FrameTime);
	}

	/// <summary>An active scene object of that name, else an inactive one.</summary>
	public static GameObject Find(string name)
	{
		GameObject[] all = Engine.sceneObjects;
		GameObject found = all.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? all.FirstOrDefault(o => o.name == name);
		if (found == null) throw new ArgumentException("No object named " + name);
		return found;
	}

	/// <summary>The camera whose TouchInput reaches the object: the point is on its screen, and its ray there hits the object if any does.</summary>
	static Camera TouchCamera(GameObject o, Vector3 point)
	{
		Camera[] cameras = Camera.allCameras.Where(c => c.GetComponent<TouchInput>() != null).Where(c =>
		{
			Vector3 v = c.WorldToViewportPoint(point);
			return v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
		}).ToArray();
		foreach (Camera c in cameras)
		{
			RaycastHit hit;
			if (Physics.Raycast(c.ScreenPointToRay(c.WorldToScreenPoint(point)), out hit, Mathf.Infinity, c.GetComponent<TouchInput>().touchInputMask) && hit.transform == o.transform) return c;
		}
		if (cameras.Length == 0) throw new ArgumentException(o.name + " is not where a touch reaches it");
		return cameras[0];
	}

	static int Finger(string name)
	{
		int id;
		if (!fingers.TryGetValue(name, out id)) throw new ArgumentException("No finger is down on " + name);
		return Engine.touches.FindIndex(t => t.fingerId == id);
	}

	/// <summary>A finger goes down on the object's centre, offset by dx, dy world units.</summary>
	public static void Down(string name, float dx = 0, float dy = 0)
	{
		GameObject o = Find(name);
		Vector3 point = o.transform.position + new Vector3(dx, dy, 0);
		Camera camera = TouchCamera(o, point);
		Vector3 screen = camera.WorldToScreenPoint(point);
		fingers[name] = nextFinger;
		fingerCameras[name] = camera;
		Engine.touches.Add(new Touch { fingerId = nextFinger++, position = new Vector2(screen.x, screen.y), phase = TouchPhase.Began });
	}

	/// <summary>The finger on the object moves by dx, dy world units over the next frame.</summary>
	public static void Move(string name, float dx, float dy)
	{
		int i = Finger(name);
		float pixels = Screen.height / (2 * fingerCameras[name].orthographicSize);
		Touch t = Engine.touches[i];
		t.deltaPosition = new Vector2(dx * pixels, dy * pixels);
		t.position += t.deltaPosition;
		t.phase = TouchPhase.Moved;
		Engine.touches[i] = t;
	}

	/// <summary>The finger on the object lifts on the next frame.</summary>
	public static void Up(string name)
	{
		int i = Finger(name);
		Touch t = Engine.touches[i];
		t.phase = TouchPhase.Ended;
		Engine.touches[i] = t;
		fingers.Remove(name);
	}

	public static void Tap(string name)
	{
		Down(name);
		Wait(FrameTime);
		Up(name);
		Wait(FrameTime);
	}

	/// <summary>The mouse pointer over the object, as the main camera sees it.</summary>
	public static void Mouse(string name, float dx = 0, float dy = 0)
	{
		Mouse(Find(name).transform.position + new Vector3(dx, dy, 0));
	}

	public static void Mouse(Vector3 point)
	{
		Engine.mousePosition = Camera.main.WorldToScreenPoint(point);
		Engine.mousePosition.z = 0;
	}

	public static void Press(string key) { Engine.Press(key); }

	public static void Release(string key) { Engine.Release(key); }

	/// <summary>The loaded scene and each active text with its object's name.</summary>
	public static string Show()
	{
		StringBuilder s = new StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (GameObject o in Engine.sceneObjects)
		{
			TextMesh text = o.activeInHierarchy ? o.GetComponent<TextMesh>() : null;
			if (text != null && text.text != string.Empty) s.Append("  " + o.name + ": \"" + text.text.Replace("\n", "\\n") + "\"\n");
		}
		return s.ToString();
	}

	/// <summary>The object's active state, position and its components' public fields.</summary>
	public static string Show(string name)
	{
		GameObject o = Find(name);
		StringBuilder s = new StringBuilder(o.name + " active=" + o.activeInHierarchy + " position=" + o.transform.position + "\n");
		foreach (Component c in o.GetComponents(typeof(Component)))
		{
			if (c is Transform) continue;
			s.Append("  " + c.GetType().Name + ":");
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				s.Append(" " + f.Name + "=" + Describe(f.GetValue(c)));
			s.Append("\n");
		}
		return s.ToString();
	}

	static string Describe(object value)
	{
		UnityEngine.Object o = value as UnityEngine.Object;
		if (!ReferenceEquals(o, null)) return o ? o.name : "null";
		if (value == null) return "null";
		if (value is string) return "\"" + value + "\"";
		if (value is float) return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
		if (value is ICollection && !(value is Array && ((Array)value).Length <= 10)) return "[" + ((ICollection)value).Count + "]";
		if (value is Array) return "[" + string.Join(", ", ((Array)value).Cast<object>().Select(Describe)) + "]";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
