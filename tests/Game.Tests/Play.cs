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
			Environment.SetEnvironmentVariable("GAME_SERVER_DATA", Path.Combine(Path.GetTempPath(), "game-tests-server-" + Environment.ProcessId + ".json"));
			if (GameServer.Server.Current == null)
				Environment.SetEnvironmentVariable("GAME_PORT", FreePort().ToString());
			GameServer.Server.Start();
			LangF.gDefaultStartPort = LangF.gDefaultEndPort = GameServer.Server.Current.FirstPort;
			GameServer.Server.Current.State = GameServer.State.New();
			LangF.gSysIPAddress = GameServer.Server.Current.Address;
			CloseOverlays();
			Runner runner = new Runner();
			runner.Load(scene);
			runner.Frames(10);
			return runner;
		}

		static int FreePort()
		{
			System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			l.Start();
			int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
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

		// Runs frames (with the network's real time between them) until the condition holds.
		public static bool Until(Runner runner, Func<bool> condition, float seconds = 10)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				runner.Frame();
				System.Threading.Thread.Sleep(5);
			}
			return true;
		}

		public static bool Drew(string text) => Host.Drawn.Any(d => d.Text == text);
	}
}
