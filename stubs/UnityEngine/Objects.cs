// Stand-in of Unity's objects and components (GameObject, Transform, Renderer, Animator, Camera, textures, Resources …): they keep the values set on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>
		/// Destruction takes effect at once here: the object leaves the scene and its components
		/// count as destroyed. Unity waits until the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				Host.objects.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
			}
			else if (obj is Component c && c.gameObject is not null) c.gameObject.components.Remove(c);
		}

		/// <summary>The first live component of type T in the scene, or null.</summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			// Inactive objects are searched too here, unlike Unity's FindObjectOfType, which skips
			// them.
			foreach (GameObject o in Host.objects)
				foreach (Component c in o.components)
					if (c is T t && !c.destroyed) return t;
			return null;
		}

		/// <summary>As in Unity, a destroyed object compares equal to null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => $"{name} ({GetType().Name})";
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>Scenes are not written: a name that no live object has gets a blank placeholder object.</summary>
		public static GameObject Find(string name) => Host.objects.Find(o => o.name == name) ?? new GameObject(name);

		/// <summary>
		/// Only the flag changes in this stub. In Unity, deactivating also stops the object's
		/// components and hides it.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		/// <summary>
		/// A missing engine component is added and returned here, unlike Unity, which gives null.
		/// </summary>
		public Component GetComponent(Type type) =>
			components.Find(type.IsInstanceOfType) ?? (IsEngineComponent(type) ? AddComponent(type) : null);
		public Component GetComponent(string type) =>
			components.Find(c => c.GetType().Name == type || c.GetType().FullName == type)
			?? (typeof(Component).Assembly.GetType("UnityEngine." + type) is Type t && IsEngineComponent(t) ? AddComponent(t) : null);

		/// <summary>Engine components of a placeholder object are added on first request; game scripts are not.</summary>
		static bool IsEngineComponent(Type t) => t.Assembly == typeof(Component).Assembly && typeof(Component).IsAssignableFrom(t)
			&& t != typeof(Component) && t != typeof(Behaviour) && !typeof(MonoBehaviour).IsAssignableFrom(t);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject?.transform;
		public override string name { get => gameObject?.name; set { if (gameObject is not null) gameObject.name = value; } }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled { get; set; } = true; }
	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public Vector3 TransformDirection(Vector3 v) => rotation * v;
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
		public void Translate(Vector3 v, Transform relativeTo) => position += relativeTo is null ? v : relativeTo.TransformDirection(v);
		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Vector3 target)
		{
			if (target - position != Vector3.zero) rotation = Quaternion.LookRotation(target - position, Vector3.up);
		}
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		public static Shader Find(string name) =>
			shaders.TryGetValue(name, out Shader s) ? s : shaders[name] = new Shader { name = name };
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Shader shader { get; set; }
		public Material() { name = "Default-Material"; }
		public Material(Material source)
		{
			name = source.name + " (Instance)";
			shader = source.shader;
			foreach (var kv in source.textures) textures[kv.Key] = kv.Value;
		}
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;
		public Texture GetTexture(string propertyName) => textures.TryGetValue(propertyName, out Texture t) ? t : null;
	}

	/// <summary>Placeholder meshes have five material slots, as many as the scripts address on a scene object (the racecourse buildings). As in Unity, material/materials give this renderer its own copies of shared materials.</summary>
	public class Renderer : Component
	{
		Material[] mats = { new Material(), new Material(), new Material(), new Material(), new Material() };
		bool own;
		Material[] Own()
		{
			if (!own) { mats = Array.ConvertAll(mats, m => m is null ? null : new Material(m)); own = true; }
			return mats;
		}
		public Material material { get => Own()[0]; set { Own()[0] = value; } }
		public Material[] materials { get => (Material[])Own().Clone(); set { mats = (Material[])value.Clone(); own = true; } }
		public Material sharedMaterial { get => mats[0]; set { mats = (Material[])mats.Clone(); mats[0] = value; own = false; } }
		public Material[] sharedMaterials { get => (Material[])mats.Clone(); set { mats = (Material[])value.Clone(); own = false; } }
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
	public class AnimationState { public string name; public WrapMode wrapMode; }

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		public AnimationState this[string name] =>
			states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState { name = name };
		/// <summary>
		/// Play always returns true here and needs no clip. Unity returns false when the animation
		/// cannot be played.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
		public void Stop() => playing = null;
		public bool isPlaying => playing is not null;
		public bool IsPlaying(string name) => playing == name;
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) => state == name;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		string state;
		public float speed { get; set; } = 1;
		/// <summary>
		/// The state switches at once, and the duration and layer are ignored. Unity blends into
		/// the state over the transition time.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration, int layer = -1) => state = stateName;
		public void SetInteger(string name, int value) => ints[name] = value;
		public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The camera is found by the object name "Main Camera", and created if absent. Unity uses
		/// the MainCamera tag and gives null when no camera has it.
		/// </summary>
		public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>();
		public float fieldOfView { get; set; } = 60;
		public RenderTexture targetTexture { get; set; }
		/// <summary>
		/// Render draws nothing here, so the pixels of the target texture are left as they are.
		/// </summary>
		public void Render() { }
	}

	public class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1;
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
	}

	public class ParticleSystem : Component { public float emissionRate { get; set; } = 10; }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = clip is not null;
		public void Stop() => isPlaying = false;
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public enum TextureFormat { RGBA32 = 4, ARGB32 = 5 }

	public class Texture2D : Texture
	{
		internal Color[] pixels;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width; this.height = height;
			pixels = new Color[width * height];
		}
		public Color[] GetPixels() => (Color[])pixels.Clone();
		public void SetPixels(Color[] colors)
		{
			if (colors.Length < pixels.Length) throw new ArgumentException("Array size must be at least width*height");
			Array.Copy(colors, pixels, pixels.Length);
		}
		/// <summary>
		/// Apply does nothing here, since pixels only live in memory. Unity uploads them to the
		/// GPU.
		/// </summary>
		public void Apply() { }

		/// <summary>Copies a block of RenderTexture.active; with no active pixels the block is left transparent.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			RenderTexture src = RenderTexture.active;
			for (int j = 0; j < (int)source.height; j++)
				for (int i = 0; i < (int)source.width; i++)
				{
					int dx = destX + i, dy = destY + j, sx = (int)source.x + i, sy = (int)source.y + j;
					if (dx < 0 || dy < 0 || dx >= width || dy >= height) continue;
					bool has = src?.pixels is not null && sx >= 0 && sy >= 0 && sx < src.width && sy < src.height;
					pixels[dy * width + dx] = has ? src.pixels[sy * src.width + sx] : default;
				}
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }
		internal Color[] pixels;
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width; this.height = height;
			pixels = new Color[width * height];
		}
	}

	/// <summary>The art is missing: every load gives a blank placeholder named after the path (textures are 64x64).</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		public static Object Load(string path) => Load(path, typeof(Texture2D));
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (cache.TryGetValue(path, out Object o) && systemTypeInstance.IsInstanceOfType(o)) return o;
			o = systemTypeInstance.IsAssignableFrom(typeof(Texture2D)) ? new Texture2D(64, 64)
				: (Object)Activator.CreateInstance(systemTypeInstance);
			o.name = path;
			return cache[path] = o;
		}
		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (var kv in cache)
				if (ReferenceEquals(kv.Value, assetToUnload)) { cache.Remove(kv.Key); return; }
		}
	}

	public static class RenderSettings { public static Color ambientLight { get; set; } }

	public static class QualitySettings
	{
		static int level;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
		public static int GetQualityLevel() => level;
	}
}
