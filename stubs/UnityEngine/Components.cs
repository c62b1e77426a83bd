// Stand-in for the Unity engine's built-in components: camera, 2D bodies and colliders, the 3D box
// collider that touches are cast against, renderers, text, audio, animator and particles. Nothing is
// drawn or heard; each keeps its state so that a run can read it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	/// <summary>An orthographic camera looking along +z, whose view follows the screen's aspect.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// Aspect here is always worked out from Screen and cannot be set, whereas Unity's
		/// Camera.aspect can also be assigned by a script.
		/// </summary>
		public float aspect { get { return Screen.width / (float)Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (Camera c in allCameras) if (c.tag == "MainCamera") return c;
				return null;
			}
		}

		/// <summary>Enabled cameras on active scene objects.</summary>
		public static Camera[] allCameras
		{
			get
			{
				List<Camera> found = new List<Camera>();
				foreach (GameObject o in Engine.objects)
				{
					Camera c = o.activeInHierarchy ? o.GetComponent<Camera>() : null;
					if (c != null && c.enabled) found.Add(c);
				}
				return found.ToArray();
			}
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 p = transform.position;
			// Rotation and projection are not modelled: the view is an unrotated orthographic box
			// around the camera, and the z of v is simply added to the camera's z. Unity's camera
			// also turns the point by its rotation and handles perspective.
			return new Vector3(p.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, p.y + (v.y - 0.5f) * 2 * orthographicSize, p.z + v.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 w)
		{
			Vector3 p = transform.position;
			return new Vector3((w.x - p.x) / (2 * orthographicSize * aspect) + 0.5f, (w.y - p.y) / (2 * orthographicSize) + 0.5f, w.z - p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 v = WorldToViewportPoint(w);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}

		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), Vector3.forward); }
	}

	/// <summary>A plain body: gravity times gravityScale and its forces over its mass, then it moves by its velocity.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;
		public bool isKinematic;
		public float angularVelocity;
		internal Vector2 force;
		internal float torque;

		public void AddForce(Vector2 f) { force += f; }
		public void AddTorque(float t) { torque += t; }

		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				// Gravity is fixed at (0, -9.81) here, where Unity takes Physics2D.gravity. The
				// body is only moved, never pushed back by colliders.
				velocity += (new Vector2(0, -9.81f) * gravityScale + force / mass) * dt;
				// Torque is divided by mass, where Unity divides it by the body's rotational
				// inertia. Angular velocity is in degrees per second, as the Euler call below
				// takes it.
				angularVelocity += torque / mass * dt;
				transform.position += (Vector3)(velocity * dt);
				if (angularVelocity != 0) transform.rotation = Quaternion.Euler(0, 0, angularVelocity * dt) * transform.rotation;
			}
			force = Vector2.zero;
			torque = 0;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		internal Rigidbody2D body
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.gameObject.rigidbody2D != null) return t.gameObject.rigidbody2D;
				return null;
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
			}
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal float worldRadius
		{
			get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); }
		}

		public override Bounds bounds
		{
			get { return new Bounds(transform.position, new Vector3(worldRadius * 2, worldRadius * 2, 0)); }
		}
	}

	/// <summary>
	/// Holds only the other object and its body, whereas Unity's Collision2D also gives contact
	/// points and relative velocity.
	/// </summary>
	public class Collision2D
	{
		public GameObject gameObject;
		public Rigidbody2D rigidbody;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>The 3D box that touches are cast against, centred on its object and scaled with it.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		Material ownMaterial;

		/// <summary>Each renderer has a material of its own.</summary>
		public Material material
		{
			get { if (ownMaterial == null) ownMaterial = new Material(); return ownMaterial; }
			set { ownMaterial = value == null ? null : new Material(value); }
		}

		/// <summary>A 1 x 1 placeholder centred on the object and scaled by its world scale.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), 0));
			}
		}

		internal override void OnCloned() { if (ownMaterial != null) ownMaterial = new Material(ownMaterial); }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public List<Vector3> positions = new List<Vector3>();
		public float startWidth, endWidth;

		public void SetVertexCount(int count)
		{
			while (positions.Count < count) positions.Add(Vector3.zero);
			if (positions.Count > count) positions.RemoveRange(count, positions.Count - count);
		}

		public void SetPosition(int index, Vector3 p) { positions[index] = p; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }

		internal override void OnCloned() { base.OnCloned(); positions = new List<Vector3>(positions); }
	}

	[RequireComponent(typeof(MeshRenderer))]
	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
		public float characterSize = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float level = 1;
		public bool loop;
		public bool playOnAwake = true;
		public bool isPlaying;

		/// <summary>Kept within 0 and 1.</summary>
		public float volume { get { return level; } set { level = Mathf.Clamp01(value); } }

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>Keeps the parameters set; there are no animations.</summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
		public void ResetTrigger(string name) { parameters[name] = false; }

		internal override void OnCloned() { parameters = new Dictionary<string, object>(parameters); }
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool isPlaying;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
