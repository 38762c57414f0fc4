// Stand-in of Unity's host side (Time, Screen, Application, Debug, PlayerPrefs, SystemInfo, WWW) and the Host API through which the Player program drives the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	/// <summary>One thing a frame drew: Kind is "texture", "label" or "field"; Text the texture name or the text.</summary>
	public class DrawnItem
	{
		public string Kind;
		public Rect Rect;
		public string Text;
		public override string ToString() => $"{Kind} {Rect.x:F0},{Rect.y:F0} {Rect.width:F0}x{Rect.height:F0} {Text}";
	}

	/// <summary>What the Player program calls to run the frames and feed the input.</summary>
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static Vector2 downPos = new Vector2(float.NaN, float.NaN);
		internal static string typed;
		internal static AsyncOperation loading;

		public static readonly List<DrawnItem> Drawn = new List<DrawnItem>();
		public static IReadOnlyList<GameObject> Objects => objects;
		public static string PendingScene;
		public static string PrefsPath = Environment.GetEnvironmentVariable("GAME_PREFS") is { Length: > 0 } p ? p : "prefs.txt";
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool QuitRequested;

		public static void BeginFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.timeSinceLevelLoad += deltaTime;
			Drawn.Clear();
			GUI.matrix = Matrix4x4.identity;
			GUI.color = Color.white;
			GUI.skin = null;
			GUI.offsets.Clear();
			GUI.prevFieldHit = GUI.fieldHit;
			GUI.fieldHit = false;
			GUI.fieldNo = 0;
		}

		public static void EndFrame()
		{
			Input.up = false;
			Input.touch = new Touch { phase = TouchPhase.Stationary };
		}

		public static void MouseDown(Vector2 guiPos)
		{
			Event.current.mousePosition = downPos = guiPos;
			Input.held = true;
			Input.up = false;
			Input.touch = new Touch { phase = TouchPhase.Began };
			GUI.fieldHit = Drawn.Exists(d => d.Kind == "field" && d.Rect.Contains(guiPos));
		}

		public static void MouseMove(Vector2 guiPos)
		{
			Vector2 from = Event.current.mousePosition;
			Event.current.mousePosition = guiPos;
			if (!Input.held) return;
			Input.touch = new Touch { phase = TouchPhase.Moved, deltaPosition = Input.touch.deltaPosition + new Vector2(guiPos.x - from.x, from.y - guiPos.y) };
		}

		public static void MouseUp(Vector2 guiPos)
		{
			Event.current.mousePosition = guiPos;
			Input.held = false;
			Input.up = true;
			Input.touch = new Touch { phase = TouchPhase.Ended };
		}

		public static void TypeText(string text) => typed = text;

		public static void SceneLoaded()
		{
			if (loading is not null) loading.progress = 1;
			PendingScene = null;
			Time.timeSinceLevelLoad = 0;
		}

		public static void ClearScene()
		{
			foreach (GameObject o in objects.ToArray()) Object.Destroy(o);
		}

		public static void ResetPrefs() => PlayerPrefs.prefs = null;
	}

	/// <summary>
	/// Time values advance only by the step passed to Host.BeginFrame, which is 1/30 s per frame
	/// from the Player, and not by real elapsed time as in Unity.
	/// </summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1280 by 720, unlike Unity, which reports the actual screen or
		/// window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	public class AsyncOperation { public float progress { get; internal set; } }

	public static class Application
	{
		/// <summary>Asks the Player to load the scene (Host.PendingScene); progress reaches 1 when it has.</summary>
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			Host.PendingScene = levelName;
			return Host.loading = new AsyncOperation();
		}
		/// <summary>
		/// The address is only recorded for the Player to print, whereas Unity opens it in the
		/// browser.
		/// </summary>
		public static void OpenURL(string url) => Host.OpenedUrls.Add(url);
		/// <summary>
		/// Only a flag is set, which ends the Player's loop, whereas Unity closes the application.
		/// </summary>
		public static void Quit() => Host.QuitRequested = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message ?? "Null");
	}

	/// <summary>Kept in the file Host.PrefsPath, one escaped "key TAB value" a line.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> prefs;
		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs is not null) return prefs;
				prefs = new Dictionary<string, string>();
				if (File.Exists(Host.PrefsPath))
					foreach (string line in File.ReadAllLines(Host.PrefsPath))
					{
						int t = line.IndexOf('\t');
						if (t >= 0) prefs[Uri.UnescapeDataString(line[..t])] = Uri.UnescapeDataString(line[(t + 1)..]);
					}
				return prefs;
			}
		}
		public static string GetString(string key, string defaultValue = "") => Prefs.TryGetValue(key, out string v) ? v : defaultValue;
		/// <summary>
		/// Every change rewrites the whole file at once, unlike Unity, which keeps changes in
		/// memory until Save or application quit.
		/// </summary>
		public static void SetString(string key, string value) { Prefs[key] = value ?? ""; Save(); }
		public static void DeleteKey(string key) { Prefs.Remove(key); Save(); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
		public static void Save()
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(Host.PrefsPath));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(Host.PrefsPath, Prefs.Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value)));
		}
	}

	public static class SystemInfo
	{
		/// <summary>A fixed id made once per machine from its name.</summary>
		public static string deviceUniqueIdentifier { get; } =
			Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
	}

	public enum ThreadPriority { Low, BelowNormal, Normal, High }

	/// <summary>There is no internet: a download ends at once with an error.</summary>
	public class WWW
	{
		/// <summary>
		/// No request is made and the url is ignored, unlike Unity's WWW, which downloads it and
		/// leaves error null on success.
		/// </summary>
		public WWW(string url) { }
		public bool isDone => true;
		public string error => "no network";
		public Texture2D texture => null;
		public ThreadPriority threadPriority { get; set; } = ThreadPriority.Normal;
	}
}

namespace UnityEngine.UI { internal static class Placeholder { } }
namespace UnityEngine.EventSystems { internal static class Placeholder { } }
namespace UnityEngine.SceneManagement { internal static class Placeholder { } }
