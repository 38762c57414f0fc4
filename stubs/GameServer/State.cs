// Stand-in of the game server's data: a small in-memory state made at start (Seed… methods), kept in a file so a restarted Player finds its account.
using System;
using System.Collections.Generic;
using System.IO;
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
			foreach (MethodInfo m in typeof(State).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name.StartsWith("Seed", StringComparison.Ordinal) && m.GetParameters().Length == 0)
					m.Invoke(s, null);
			return s;
		}

		public static State Load() => File.Exists(DataPath) ? JsonSerializer.Deserialize<State>(File.ReadAllText(DataPath), Json) : New();

		public void Save() => File.WriteAllText(DataPath, JsonSerializer.Serialize(this, Json));

		public User UserByID(long id) => Users.Find(u => u.ID == id);
	}

	public partial class User
	{
		public long ID;
		public string Name = "";
		public string PWD = "";
		public string LoginCode = "";
	}

	public partial class Horse
	{
		public long ID;
		public long Owner;
		public string Name = "";
	}
}
