using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	// The game as the Player starts it, on a fresh prefs file (the game's state is static, so tests run one at a time).
	public static class Play
	{
		public static Runner Start(string scene = "LoginScr")
		{
			Host.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".txt");
			Host.ResetPrefs();
			CloseOverlays();
			Runner runner = new Runner();
			runner.Load(scene);
			runner.Frames(10);
			return runner;
		}

		// A fresh start has no box open and no request running; earlier tests may have left some.
		static void CloseOverlays()
		{
			foreach (Type t in typeof(PubF).Assembly.GetTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public))
					if (f.FieldType == typeof(bool) && f.Name.StartsWith("gShow") && !f.IsLiteral)
						f.SetValue(null, false);
			NetProcessF.gNetProcessStart = false;
			NetProcessF.gConnectRetry = false;
			LoadingBoxF.gShowLoadingBox = false;
			LoginScrF.gLoginScreen = 0;
		}

		public static bool Drew(string text) => Host.Drawn.Any(d => d.Text == text);
	}
}
