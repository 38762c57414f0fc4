// Stand-in of the game server: bootstrap (L01), register and log in (U01), recover (U02), password (U03), silks (U05), Facebook unlink (U15).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Server
	{
		static readonly Random Rand = new Random();

		// ServerIP · ServerCurPort · maintenance start · maintenance end (minutes) · status.
		string L01(Request q) => Reply.Ok(Address, FirstPort, 0, 0, 0);

		// RND VER RND LANG DEVLANG UID PWD NAME GIRL REGION DEV DEVICE DEVICEID RND: UID 0 registers a new owner.
		string U01(Request q)
		{
			int lang = (int)q.Num(4);
			if (lang < 1 || lang > 3)
				return Reply.Err(7);
			User u;
			if (q.Num(6) == 0)
			{
				string name = q.Text(8).Trim();
				if (name.Length == 0 || name.Length > 20)
					return Reply.Err(1);
				if (State.Users.Exists(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)))
					return Reply.Err(3);
				if (State.Users.Count >= State.MaxLogin)
					return Reply.Err(8, State.MaxLogin);
				u = State.NewOwner(new User { Name = name, PWD = Code(10), GirlNo = (int)q.Num(9), Region = (int)q.Num(10) });
			}
			else
			{
				u = State.UserByID(q.Num(6));
				if (u == null || u.PWD != q[7])
					return Reply.Status("P");
			}
			u.Lang = lang;
			u.LoginCode = Code(8);
			return Reply.Ok(LoginFields(u, q.Num(6) == 0 ? 0 : u.DailyBonus(State, DateTime.Now)));
		}

		// The 164 fields of a login, in the order Result_UserLogin reads them; bonus 1 shows the day's login bonus.
		List<object> LoginFields(User u, int bonus)
		{
			int horses = State.HorsesOf(u.ID, Place.Stable).Count;
			int ranch = State.HorsesOf(u.ID, Place.Ranch).Count;
			List<object> f = new List<object> { horses + ranch == 0 ? "N" : "" };
			f.AddRange(new object[] { FirstPort, FirstPort, Address, FirstPort, FirstPort, FirstPort, FirstPort, FirstPort, FirstPort, FirstPort, Address, FirstPort });
			f.AddRange(new object[] { u.ID, u.PWD, u.LoginCode, Reply.U(u.Name), u.GirlNo, u.LoginGift, bonus, 0, 1, 0, PubF.DateToStr(DateTime.Now) });
			f.AddRange(new object[] { u.Credits, u.Coin, u.SpecialPoint, u.ActionCount, u.ActionRacNo, u.MaxActionPoint, horses, u.MaxHorse, u.NoofWeek, 0, ranch, u.MaxRanchHorse, State.HorsesOf(u.ID, Place.Breeding).Count, u.MaxBornHorse, 0 });
			f.AddRange(new object[] { 0, u.BodyStyle, u.BodyColour0, u.BodyColour1, u.BodyColour2, 0, u.SleeveStyle, u.SleeveColour0, u.SleeveColour1, u.SleeveColour2 });
			f.AddRange(new object[] { 0, u.CapStyle, u.CapColour0, u.CapColour1, u.CapColour2 });
			f.AddRange(new object[] { 0, 0, u.NoofRace, u.INT, u.G1, u.G2, u.G3, u.First, u.Second, u.Third, u.Fourth, u.Lost }); // friends, races and places
			f.AddRange(new object[] { "", "", "", "", 0, 0 }); // special and full-win lists
			f.AddRange(Zeros(7 + 12 + 2));                  // cups, top trainer/horse, top cups, results
			f.AddRange(new object[] { u.GroupID, u.GroupPosition, u.Food1, u.Food15, u.Food16, u.Food17, u.Item[1], u.Item[2], u.Item[3], u.Item[4], u.JockeyCoupon });
			f.AddRange(u.Notices());
			f.AddRange(new object[] { "", 0, u.Region });
			for (int i = 1; i <= 35; i++)
				f.Add(u.Daily[i]);
			f.AddRange(new object[] { 86400, 0, 0 });
			f.AddRange(State.DailyGift.Skip(1));
			f.AddRange(new object[] { "", 0, u.Password == "" ? 0 : 1, u.FBID });
			return f;
		}

		static object[] Zeros(int n)
		{
			object[] a = new object[n];
			Array.Fill(a, (object)0);
			return a;
		}

		static string Code(int length)
		{
			char[] c = new char[length];
			for (int i = 0; i < length; i++)
				c[i] = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"[Rand.Next(32)];
			return new string(c);
		}

		// The owner of a request by its ID, device password and login code; else the refusal "U" (account) or "D" (logged in elsewhere).
		public User Owner(Request q, int uid, int pwd, int lc, out string refusal)
		{
			User u = State.UserByID(q.Num(uid));
			refusal = u == null || u.PWD != q[pwd] ? Reply.Status("U") : lc >= 0 && u.LoginCode != q[lc] ? Reply.Status("D") : null;
			return refusal == null ? u : null;
		}

		// RND RND VER LANG DEV RND ID PASSWORD: a new device password for the owner's own password.
		string U02(Request q)
		{
			int lang = (int)q.Num(4);
			if (lang < 1 || lang > 3)
				return Reply.Err(5);
			User u = State.UserByID(q.Num(7));
			if (u == null)
				return Reply.Err(4);
			if (u.Password == "" || u.Password != q[8])
				return Reply.Err(1);
			u.PWD = Code(10);
			return Reply.Ok(u.PWD, 0);
		}

		// RND VER LANG DEV UID RND PWD LC OLD NEW TRAN.
		string U03(Request q)
		{
			User u = Owner(q, 5, 7, 8, out string refusal);
			if (u == null)
				return refusal;
			if (u.Password != "" && u.Password != q[9])
				return Reply.Err(1);
			if (!PubF.CheckPassword(q[10]))
				return Reply.Err(2);
			u.Password = q[10];
			return Reply.Ok();
		}

		// RND VER LANG DEV UID RND PWD LC, then cap, body, sleeve as 0 STYLE C0 C1 C2, then NEWUSER TRAN: the first silks are free.
		string U05(Request q)
		{
			User u = Owner(q, 5, 7, 8, out string refusal);
			if (u == null)
				return refusal;
			int cost = q.Num(24) == 101 ? 0 : State.ShirtCoin;
			if (u.Coin < cost)
				return Reply.Err(1, u.Coin);
			u.Spend(State, cost);
			(u.CapStyle, u.CapColour0, u.CapColour1, u.CapColour2) = ((int)q.Num(10), (int)q.Num(11), (int)q.Num(12), (int)q.Num(13));
			(u.BodyStyle, u.BodyColour0, u.BodyColour1, u.BodyColour2) = ((int)q.Num(15), (int)q.Num(16), (int)q.Num(17), (int)q.Num(18));
			(u.SleeveStyle, u.SleeveColour0, u.SleeveColour1, u.SleeveColour2) = ((int)q.Num(20), (int)q.Num(21), (int)q.Num(22), (int)q.Num(23));
			u.Daily[29]++;
			return Reply.Ok(u.Coin, u.Daily[29]);
		}

		// RND VER LANG DEV UID PWD LC RND TRAN.
		string U15(Request q)
		{
			User u = Owner(q, 5, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			u.FBID = "";
			return Reply.Ok();
		}
	}

	public partial class State
	{
		// Plain starting values of a new owner, and the most owners the server takes.
		public long StartCredits = 5000, StartCoin = 30;
		public int StartActionPoint = 30, StartMaxHorse = 5, StartMaxRanchHorse = 20, StartMaxBornHorse = 5, ShirtCoin = 3, MaxLogin = 1000;
		public long NextUserID = 100000001;

		// Owner IDs have the nine digits that account recovery asks for.
		public long NewUserID() => NextUserID++;

		// A new owner among the users, with an owner ID and the plain starting values.
		public User NewOwner(User u)
		{
			u.ID = NewUserID();
			(u.Credits, u.Coin, u.MaxActionPoint) = (StartCredits, StartCoin, StartActionPoint);
			(u.MaxHorse, u.MaxRanchHorse, u.MaxBornHorse) = (StartMaxHorse, StartMaxRanchHorse, StartMaxBornHorse);
			(u.CapStyle, u.CapColour0, u.CapColour1, u.CapColour2) = (1, 1, 20, 9);
			(u.BodyStyle, u.BodyColour0, u.BodyColour1, u.BodyColour2) = (1, 20, 1, 9);
			(u.SleeveStyle, u.SleeveColour0, u.SleeveColour1, u.SleeveColour2) = (1, 9, 20, 1);
			Users.Add(u);
			return u;
		}
	}

	public partial class User
	{
		public string Password = "";
		public int SpecialPoint;
		public int[] Daily = new int[36];
		public string FBID = "";
	}
}
