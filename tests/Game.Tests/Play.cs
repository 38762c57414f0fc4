using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServer;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	// The game as the Player starts it, on a fresh prefs file and a fresh server state (the game's state is static, so tests run one at a time).
	public static class Play
	{
		public static State State => Server.Current.State;

		// The server's sample owner (Sample Owner, with First Light and Night Runner in the stable).
		public static User Sample => State.Users.Find(u => u.Name == "Sample Owner");

		public static Runner Start(string scene = "LoginScr")
		{
			Host.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".txt");
			Host.ResetPrefs();
			Environment.SetEnvironmentVariable("GAME_SERVER_DATA", Path.Combine(Path.GetTempPath(), "game-tests-server-" + Environment.ProcessId + ".json"));
			if (Server.Current == null)
				Environment.SetEnvironmentVariable("GAME_PORT", FreePort().ToString());
			Server.Start();
			LangF.gDefaultStartPort = LangF.gDefaultEndPort = Server.Current.FirstPort;
			// A fresh state, its IDs going on from the last one's: the game keeps what it was told of a horse by its number.
			long next = State.NextID;
			Server.Current.State = State.New();
			State.NextID = Math.Max(State.NextID, next);
			LangF.gSysIPAddress = Server.Current.Address;
			Fresh();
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

		// What an earlier test, or the owner before, leaves in the game's static state: a box open, a request running, the
		// account's lists (which the game's own SettingF.Reset_Variable clears on its way back to the login screen), the
		// friend invites sent, a group screen's box or a scene load left half done, a drag still gliding, a scrolled stable.
		static void Fresh()
		{
			foreach (Type t in typeof(PubF).Assembly.GetTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public))
					if (f.FieldType == typeof(bool) && f.Name.StartsWith("gShow") && !f.IsLiteral)
						f.SetValue(null, false);
			NetProcessF.gNetProcessStart = false;
			NetProcessF.gConnectRetry = false;
			LoadingBoxF.gShowLoadingBox = false;
			LoginScrF.gLoginScreen = 0;
			SettingF.Reset_Variable();
			FriendF.gAddFriendTempList.Clear();
			UserGroupF.gConfirmQuitGroupProcess = false;
			UserGroupF.gUserGroupScreen = 0;
			LoadingBoxF.gCurLoadingScene = "";
			UserGroupF.gGroupChampIn_Refresh = UserGroupF.gGroupChampFightList_Refresh = UserGroupF.gGroupChampFightDetail_Refresh = false;
			ControlF.gMouseMovePrev = ControlF.gMouseMovePrevTemp = 0;
			MainScrF.gHorseDetailScrollPos = MainScrF.gHorseTrainingScrollPos = Vector2.zero;
		}

		// An owner added to the server's state as one stands there after registering and naming a first horse: the plain
		// starting values, the day's login bonus had, and that many horses in the stable.
		public static User Owner(string name, int horses = 1)
		{
			User u = State.NewOwner(new User { Name = name, PWD = "pw" + name, LastBonusDay = DateTime.Now.ToString("yyyy/MM/dd") });
			for (int i = 1; i <= horses; i++)
				State.AddHorse(Horse.Plain(name + " " + i, "M", 3, 1, 1200, 2000, "1", "Star Dancer", "Dawn Light"), u.ID, Place.Stable);
			return u;
		}

		// The owner coming back to the game as the Player starts it: its saved settings, the start screen and a tap; back once
		// the stable shows and the login's requests are answered. True when the day's login bonus showed first (a tap closes it).
		public static bool LogIn(Runner r, User u)
		{
			Fresh();
			(PubF.gLang, PubF.gUserID, PubF.gPWD) = (2, u.ID, u.PWD);
			SaveDataF.SaveSetting();
			SaveDataF.DataSave();
			r.Load("LoginScr");
			r.Frames(5);
			r.Click(580, 480);
			Func<bool> settled = () => PubF.gEventRacCount != 0 && !PubF.gSystemProcessing && !NetProcessF.gNetProcessStart;
			Assert.True(Until(r, () => r.Scene == "MainScr" && (DailyGiftF.gShowDailyGift || settled())));
			bool bonus = DailyGiftF.gShowDailyGift;
			if (bonus)
				Click(r, DailyGiftF.ButDailyGiftBack);
			Assert.True(Until(r, settled));
			r.Frames(2);
			return bonus;
		}

		// From the stable through the news menu to the screen of one of its buttons, its list asked for first where it has one.
		public static void News(Runner r, Func<MainScrF, Rect> button, string scene)
		{
			MainScrF main = Screen<MainScrF>();
			Click(r, main.ButNews);
			Click(r, button(main));
			Assert.True(Until(r, () => r.Scene == scene));
			Answered(r);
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

		// The frames until no request is running and no scene is loading.
		public static void Answered(Runner r)
		{
			Assert.True(Until(r, () => !NetProcessF.gNetProcessStart && !LoadingBoxF.gShowLoadingBox));
			r.Frames(3);
		}

		// A click that sends a request, and the frames until it is answered (with no transfer error).
		public static void Send(Runner r, object b)
		{
			Click(r, b);
			Assert.True(NetProcessF.gNetProcessStart);
			Answered(r);
			Assert.False(MsgBoxF.gShowMsgBox && MsgBoxF.gMessage == TxtF.getMsg("Sys_DataTransferError"));
		}

		// A click in the middle of a button's rect (a Rect, or an element of a screen's list of them).
		public static void Click(Runner r, object button)
		{
			Rect b = (Rect)button;
			r.Click(b.x + b.width / 2, b.y + b.height / 2);
		}

		public static T Screen<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

		public static bool Drew(string text) => Host.Drawn.Any(d => d.Text == text);

		public static bool Shows(Runner r, string message) => Until(r, () => MsgBoxF.gShowMsgBox && MsgBoxF.gMessage == message);

		// Closes the message box once its text has run.
		public static void Box(Runner r)
		{
			r.Frames(40);
			r.Click(1180, 675);
		}

		// Races follow the real clock: a test that reads the race open now or the action points (one comes back each race), or
		// enters the first race open to entries (they close 30 seconds before the race before it starts), first waits out a
		// race start that would fall within it, or that the game, which looks at the clock once a second, may not have seen yet.
		public static void ClearOfRaceStart()
		{
			Func<double, long> slot = s => User.RaceSlot(DateTime.Now.AddSeconds(s));
			while (slot(-3) != slot(10) || slot(27) != slot(43))
				System.Threading.Thread.Sleep(500);
		}
	}
}
