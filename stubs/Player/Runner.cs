// Stand-in of Unity's player loop: loads a scene's MonoBehaviours and runs their Awake, Start, Update and OnGUI each frame.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Player
{
	public class Runner
	{
		public const float FrameTime = 1f / 30;
		public string Scene { get; private set; }
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		readonly HashSet<string> reported = new HashSet<string>();
		public readonly List<string> Errors = new List<string>();

		// Destroys the scene's objects and makes the named scene's components.
		public void Load(string scene)
		{
			Type screen = Scenes.ScreenOf(scene) ?? throw new ArgumentException("no scene " + scene);
			Host.ClearScene();
			components.Clear();
			started.Clear();
			reported.Clear();
			Scene = scene;
			GameObject obj = new GameObject(scene);
			foreach (Type t in Scenes.Common)
				components.Add((MonoBehaviour)obj.AddComponent(t));
			components.Add((MonoBehaviour)obj.AddComponent(screen));
			foreach (MonoBehaviour c in components)
				Call(c, "Awake");
			Host.SceneLoaded();
		}

		// One frame: a scene the game asked for is loaded first, then Start, Update and OnGUI.
		public void Frame()
		{
			if (Host.PendingScene != null)
				Load(Host.PendingScene);
			Host.BeginFrame(FrameTime);
			foreach (MonoBehaviour c in components.ToArray())
				if (started.Add(c))
					Call(c, "Start");
			foreach (MonoBehaviour c in components.ToArray())
				Call(c, "Update");
			foreach (MonoBehaviour c in components.ToArray())
				Call(c, "OnGUI");
			Host.EndFrame();
			// A plug-in's sign-in screen takes the player out of the app and back: the app is paused twice.
			if (Prime31.FacebookAndroid.SignInOpened)
			{
				Prime31.FacebookAndroid.SignInOpened = false;
				for (int i = 0; i < 2; i++)
					foreach (MonoBehaviour c in components.ToArray())
						Call(c, "OnApplicationPause");
			}
		}

		public void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		public void Click(float x, float y)
		{
			Host.MouseDown(new Vector2(x, y));
			Frames(2);
			Host.MouseUp(new Vector2(x, y));
			Frames(2);
		}

		public void Drag(float x1, float y1, float x2, float y2)
		{
			Host.MouseDown(new Vector2(x1, y1));
			Frame();
			for (int i = 1; i <= 10; i++)
			{
				Host.MouseMove(new Vector2(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10));
				Frame();
			}
			Host.MouseUp(new Vector2(x2, y2));
			Frames(2);
		}

		public void Type(string text)
		{
			Host.TypeText(text);
			Frames(2);
		}

		// What the last frame drew, one line a texture, label or text field.
		public static string Screen()
		{
			StringBuilder s = new StringBuilder();
			foreach (DrawnItem d in Host.Drawn)
				s.AppendLine(d.ToString());
			return s.ToString();
		}

		// Unity logs an exception of a script and goes on with the frame; each is shown once a scene.
		void Call(MonoBehaviour c, string name)
		{
			MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException ?? e;
				string line = c.GetType().Name + "." + name + ": " + inner.GetType().Name + ": " + inner.Message;
				string where = line + inner.StackTrace;
				if (reported.Add(where))
				{
					Errors.Add(line);
					Console.Error.WriteLine(line + Environment.NewLine + inner.StackTrace);
				}
			}
		}
	}
}
