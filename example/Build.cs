using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Small helpers the scenes are composed with: objects, placeholder sprites, texts and buttons.
/// </summary>
public static class Build
{
	public static GameObject Make(string name, GameObject parent, float x, float y, float z = 0)
	{
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		o.transform.localScale = Vector3.one;
		return o;
	}

	public static GameObject Scale(GameObject o, float w, float h)
	{
		o.transform.localScale = new Vector3(w, h, 1);
		return o;
	}

	public static GameObject Tag(GameObject o, string tag)
	{
		o.tag = tag;
		return o;
	}

	public static GameObject Off(GameObject o)
	{
		o.SetActive(false);
		return o;
	}

	/// <summary>A prefab: out of the scene, to be cloned.</summary>
	public static GameObject Prefab(GameObject o)
	{
		return Engine.Prefab(o);
	}

	/// <summary>A blank placeholder sprite of w x h units.</summary>
	public static GameObject Sprite(string name, GameObject parent, float x, float y, float w = 1, float h = 1, float z = 0)
	{
		GameObject o = Scale(Make(name, parent, x, y, z), w, h);
		o.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return o;
	}

	public static Sprite[] Sprites(params string[] names)
	{
		return Array.ConvertAll(names, n => new Sprite(n));
	}

	/// <summary>A text; with a key, SetText fills it in the player's language.</summary>
	public static TextMesh Text(string name, GameObject parent, float x, float y, string key = null, float z = 0)
	{
		GameObject o = Make(name, parent, x, y, z);
		TextMesh text = o.AddComponent<TextMesh>();
		if (key != null) o.AddComponent<SetText>().key = key;
		return text;
	}

	/// <summary>A sprite that touches reach, with a Tagger naming what it is.</summary>
	public static GameObject Button(string name, GameObject parent, float x, float y, float w, float h, string mainTag, float z = 0)
	{
		GameObject o = Sprite(name, parent, x, y, w, h, z);
		o.AddComponent<BoxCollider>();
		Tagger tagger = o.AddComponent<Tagger>();
		tagger.mainTag = mainTag;
		tagger.tags = new[] { mainTag };
		return o;
	}

	/// <summary>A main-menu tap target: its 2D collider's bounds are where the camera zooms.</summary>
	public static GameObject Target(string name, GameObject parent, float x, float y, float w, float h, string mainTag, float z = 0)
	{
		GameObject o = Button(name, parent, x, y, w, h, mainTag, z);
		o.AddComponent<BoxCollider2D>();
		o.AddComponent<MainTapTarget>();
		return o;
	}

	public static Rigidbody2D Body(GameObject o, float mass = 1, float gravityScale = 0, bool kinematic = false)
	{
		Rigidbody2D body = o.AddComponent<Rigidbody2D>();
		body.mass = mass;
		body.gravityScale = gravityScale;
		body.isKinematic = kinematic;
		return body;
	}

	public static CircleCollider2D Circle(GameObject o, float radius, bool trigger = false)
	{
		CircleCollider2D c = o.AddComponent<CircleCollider2D>();
		c.radius = radius;
		c.isTrigger = trigger;
		return c;
	}

	public static BoxCollider2D Box(GameObject o, float w, float h, bool trigger = false)
	{
		BoxCollider2D c = o.AddComponent<BoxCollider2D>();
		c.size = new Vector2(w, h);
		c.isTrigger = trigger;
		return c;
	}

	public static ParticleSystem Particles(string name, GameObject parent)
	{
		return Make(name, parent, 0, 0).AddComponent<ParticleSystem>();
	}

	public static Camera Camera(string name, float x, float y, float size, string tag = "Untagged")
	{
		GameObject o = Tag(Make(name, null, x, y, -10), tag);
		Camera camera = o.AddComponent<Camera>();
		camera.orthographicSize = size;
		return camera;
	}

	/// <summary>Casts the touches through this camera onto the Default layer, where every touch target is.</summary>
	public static TouchInput Touches(Camera camera)
	{
		TouchInput input = camera.gameObject.AddComponent<TouchInput>();
		input.touchInputMask = 1 << 0;
		return input;
	}

	/// <summary>StringKeys, GameSounds (a named placeholder clip for each sound) and the ad stand-in.</summary>
	public static void Services()
	{
		Make("StringKeys", null, 0, 0).AddComponent<StringKeys>();
		GameSounds sounds = Make("GameSounds", null, 0, 0).AddComponent<GameSounds>();
		foreach (FieldInfo f in typeof(GameSounds).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(sounds, new AudioClip(f.Name));
		Make("AdsController", null, 0, 0).AddComponent<AdsController>();
	}

	public static MusicController Music()
	{
		MusicController music = Make("Music", null, 0, 0).AddComponent<MusicController>();
		music.audio.clip = new AudioClip("music");
		return music;
	}

	public static LoadingController Loading(GameObject parent, float x, float y, float z)
	{
		GameObject o = Sprite("Loading", parent, x, y, 1, 1, z);
		LoadingController loading = o.AddComponent<LoadingController>();
		loading.RendererSp = o.GetComponent<SpriteRenderer>();
		loading.TextLoading = Text("LoadingText", o, 0, 0, "loading", -0.1f);
		return loading;
	}

	static readonly string[] heroNames = { "sheep", "cow", "llama", "goat", "zebra", "giraffe", "buffalo", "hippo", "elephant", "unicorn" };

	/// <summary>
	/// The ten hero models in GameState's order, each with its HeroData: stats and cost rise from a
	/// free sheep.
	/// </summary>
	public static GameObject[] Heroes()
	{
		float[] damage = { 1, 1, 1.5f, 1.5f, 2, 2, 2.5f, 2.5f, 3, 3 };
		float[] cost = { 0, 100, 200, 400, 600, 800, 1000, 1500, 2000, 3000 };
		GameObject[] heroes = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			GameObject model = Make(heroNames[i], null, 0, 0);
			HeroData data = model.AddComponent<HeroData>();
			data.life = 100 + 20 * i;
			data.damage = damage[i];
			data.weight = 10 + i;
			data.coinsdrop = 1 + 0.1f * i;
			data.cost = cost[i];
			foreach (string part in new[] { "body", "head", "backLeg", "frontLeg", "tail", "jetpack" })
				Sprite(part, model, 0, 0, 0.5f, 0.5f);
			GameObject gun = Sprite("Gun", model, 0.4f, 0, 0.4f, 0.2f);
			gun.AddComponent<Gun>();
			Off(Sprite("GunBig", gun, 0, 0));
			Off(Sprite("GunTriple", gun, 0, 0));
			ParticleSystem smoke = Particles("Smoke", model);
			smoke.gameObject.AddComponent<MeshRenderer>();
			smoke.gameObject.AddComponent<ParticlesSortLayerFix>();
			heroes[i] = Prefab(model);
		}
		return heroes;
	}
}
