// Stand-in of the host program: starts the game at scene LoginScr against the game server stand-in and takes typed commands.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace Player
{
	public static class Program
	{
		public static int Main()
		{
			string server = Environment.GetEnvironmentVariable("GAME_SERVER");
			if (string.IsNullOrEmpty(server))
				server = StartServer();
			LangF.gSysIPAddress = server;
			if (Environment.GetEnvironmentVariable("GAME_PORT") is { Length: > 0 } port)
				LangF.gDefaultStartPort = LangF.gDefaultEndPort = int.Parse(port);

			ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
			bool ended = false;
			new Thread(() =>
			{
				string l;
				while ((l = Console.ReadLine()) != null)
					lines.Enqueue(l);
				ended = true;
			}) { IsBackground = true }.Start();

			Runner runner = new Runner();
			runner.Load("LoginScr");
			Stopwatch clock = Stopwatch.StartNew();
			long frame = 0;
			int opened = 0;
			while (!UnityEngine.Host.QuitRequested)
			{
				// The host opens the page that the game asks for: its address is printed.
				for (; opened < UnityEngine.Host.OpenedUrls.Count; opened++)
					Console.WriteLine("open page: " + UnityEngine.Host.OpenedUrls[opened]);
				if (lines.TryDequeue(out string line))
				{
					if (!Command(runner, line.Trim()))
						break;
					continue;
				}
				if (ended)
					break;
				Paced(runner, clock, ref frame, 1);
			}
			return 0;
		}

		// Runs frames at 30 a second of real time.
		static void Paced(Runner runner, Stopwatch clock, ref long frame, int count)
		{
			for (int i = 0; i < count; i++)
			{
				long due = (long)(frame * Runner.FrameTime * 1000);
				long now = clock.ElapsedMilliseconds;
				if (due > now)
					Thread.Sleep((int)(due - now));
				runner.Frame();
				frame++;
			}
		}

		static bool Command(Runner runner, string line)
		{
			string[] w = line.Split(' ', 2);
			string arg = w.Length > 1 ? w[1] : "";
			float[] n = Array.ConvertAll(arg.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0);
			switch (w[0])
			{
				case "click": runner.Click(n[0], n[1]); break;
				case "drag": runner.Drag(n[0], n[1], n[2], n[3]); break;
				case "type": runner.Type(arg); break;
				case "wait":
					Stopwatch clock = Stopwatch.StartNew();
					long frame = 0;
					Paced(runner, clock, ref frame, (int)(n[0] / Runner.FrameTime));
					break;
				case "screen": Console.Write(Runner.Screen()); break;
				case "scene": Console.WriteLine(runner.Scene); break;
				case "quit": return false;
				case "": break;
				default: Console.WriteLine("commands: click X Y | drag X1 Y1 X2 Y2 | type TEXT | wait S | screen | scene | quit"); break;
			}
			return true;
		}

		static string StartServer()
		{
			return GameServer.Server.Start().Address;
		}
	}
}
