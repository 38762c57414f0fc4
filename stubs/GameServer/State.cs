// Stand-in of the game server's data: a small in-memory state made at start (Seed… methods), kept in a file so a restarted Player finds its account.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace GameServer
{
	// Each part of the game adds its own lists and its own Seed… method (sample data) in its own file.
	public partial class State
	{
		public long NextID = 100001;
		public List<User> Users = new List<User>();
		public List<Horse> Horses = new List<Horse>();

		static readonly JsonSerializerOptions Json = new JsonSerializerOptions { IncludeFields = true };
		public static string DataPath => Environment.GetEnvironmentVariable("GAME_SERVER_DATA") is { Length: > 0 } p ? p : "server-data.json";

		public long NewID() => NextID++;

		public static State New()
		{
			State s = new State();
			// In name order, so the sample owners' IDs are the same at every start.
			foreach (MethodInfo m in typeof(State).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).OrderBy(m => m.Name, StringComparer.Ordinal))
				if (m.Name.StartsWith("Seed", StringComparison.Ordinal) && m.GetParameters().Length == 0)
					m.Invoke(s, null);
			return s;
		}

		public static State Load() => File.Exists(DataPath) ? JsonSerializer.Deserialize<State>(File.ReadAllText(DataPath), Json) : New();

		public void Save() => File.WriteAllText(DataPath, JsonSerializer.Serialize(this, Json));

		public User UserByID(long id) => Users.Find(u => u.ID == id);
	}

	// The fields most parts read; a part adds the rest in its own file.
	public partial class User
	{
		public long ID;
		public string Name = "";
		public string PWD = "";
		public string LoginCode = "";
		public int Lang, GirlNo, Region;
		public long Credits, Coin;
		public long ActionCount, ActionRacNo;
		public int MaxActionPoint, MaxHorse, MaxRanchHorse, MaxBornHorse;
		public int CapStyle, CapColour0, CapColour1, CapColour2, BodyStyle, BodyColour0, BodyColour1, BodyColour2, SleeveStyle, SleeveColour0, SleeveColour1, SleeveColour2;
		public int Food1, Food15, Food16, Food17, Food18, JockeyCoupon;
		public int[] Item = new int[5];
		public long GroupID;
		public int GroupPosition;
		// The player's record as friend lists, groups and rankings show it: this season, all seasons, cups, titles.
		public int CurPoint, CurG1, CurG2, CurG3, INT, G1, G2, G3, First, Second, Third, Fourth, Lost, CupINT, CupG1, CupG2, CupG3, NoofFullWin, NoofTopTrainer, NoofTopHorse;
	}

	// Where a horse is: in the stable (racing), on the ranch, at the stud (breeding), or a foal not yet named.
	public enum Place { Stable, Ranch, Breeding, Born, Retired }

	public partial class Horse
	{
		public long ID;
		public long Owner;
		public string Name = "";
		public Place Place;
		public string Sex = "M";
		public int Age, Point, Weight, Grade, GradePer, Born, HR, Hair;
		public int MinDistance, MaxDistance;
		public string RunningMethod = "1";
		public string Father = "", Mother = "";
		public int MaxSpeed, MinSpeed, Power, Green, Dirt, Rain, Starting, Control, TurnRound, Heart, Clockwise, CounterClock, Oblique, Fit;
		public string TopSpeed = "";
	}
}
