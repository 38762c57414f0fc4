// Stand-in of the game server: the record and ranking lists (D…) and the race events (R06), from sample trainers, horses, groups and bets plus the registered users and their horses.
using System;
using System.Collections.Generic;
using System.Linq;
using static GameServer.RecordList;

namespace GameServer
{
	// A trainer in the record lists (the sample ones never log in here). A season's record, Cur and Prev, is in the
	// order the lists send it: Point CurPoint INT G1 G2 G3 First Second Third Fourth Lost.
	public class Trainer
	{
		public long ID;
		public string Name = "", FBID = "";
		public int RacGroup = 1, NoofTop;
		public long[] Cur = new long[11], Prev = new long[11];
		public string FullWin = "";
		// Today's and yesterday's bets: Stake Win (the best single bet, made at BetTime) AccWin NoofWin, then Point Jackpot of the current race.
		public long[] Bet = new long[6], PrevBet = new long[6];
		public string BetTime = "", PrevBetTime = "";
	}

	public class RecordHorse
	{
		public long ID, Owner;
		public string Name = "";
		public int NoofTop, Series;
		public string SeriesTime = "";
		public long[] Cur = new long[11], Prev = new long[11];
	}

	public class RecordGroup
	{
		public long ID, Leader;
		public string Name = "";
		public int Member, NoofTop;
		public long[] Cur = new long[11], Prev = new long[11];
	}

	// A race event (numbered as the client's RecordF.gRaceEvents_*): it starts at First and then every Every hours, and runs Hours.
	public class RaceEvent
	{
		public int No, Type, Every, Hours;
		public DateTime First;
		public string Gifts = "";
	}

	public partial class State
	{
		public List<Trainer> Trainers = new List<Trainer>();
		public List<RecordHorse> RecordHorses = new List<RecordHorse>();
		public List<RecordGroup> RecordGroups = new List<RecordGroup>();
		public List<RaceEvent> RaceEvents = new List<RaceEvent>();

		void SeedRecords()
		{
			DateTime now = DateTime.Now;
			Trainer T(string name, int racGroup, int noofTop, int fullWinDays, long[] cur, long[] prev, long[] bet, long[] prevBet)
			{
				Trainer t = new Trainer { ID = NewID(), Name = name, RacGroup = racGroup, NoofTop = noofTop, Cur = cur, Prev = prev, Bet = bet, PrevBet = prevBet };
				t.FullWin = fullWinDays > 0 ? PubF.DateToStr(now.AddDays(-fullWinDays)) : "";
				t.BetTime = bet[0] > 0 ? PubF.DateToStr(now.AddMinutes(-17 * Trainers.Count - 5)) : "";
				t.PrevBetTime = prevBet[0] > 0 ? PubF.DateToStr(now.AddDays(-1).AddMinutes(-23 * Trainers.Count)) : "";
				Trainers.Add(t);
				return t;
			}
			Trainer a = T("Kenji Mori", 1, 3, 1, new long[] { 420, 60, 3, 6, 4, 5, 14, 9, 7, 6, 22 }, new long[] { 390, 55, 2, 5, 5, 3, 12, 10, 6, 7, 25 }, new long[] { 2000, 18000, 52000, 9, 120, 1 }, new long[] { 1500, 9000, 30000, 6, 0, 0 });
			Trainer b = T("Lily Chan", 2, 2, 0, new long[] { 380, 45, 2, 5, 6, 3, 12, 10, 8, 5, 18 }, new long[] { 410, 70, 3, 6, 3, 4, 15, 8, 7, 5, 20 }, new long[] { 5000, 26000, 41000, 7, 95, 0 }, new long[] { 3000, 21000, 45000, 8, 0, 0 });
			Trainer c = T("Marco Rossi", 1, 1, 3, new long[] { 300, 30, 1, 2, 5, 6, 10, 8, 9, 7, 25 }, new long[] { 260, 20, 1, 1, 6, 5, 8, 9, 8, 6, 28 }, new long[] { 1000, 6500, 12000, 4, 80, 0 }, new long[] { 800, 4000, 9000, 3, 0, 0 });
			Trainer d = T("Aisha Khan", 3, 1, 0, new long[] { 250, 25, 1, 3, 2, 4, 9, 7, 6, 8, 19 }, new long[] { 230, 35, 0, 2, 3, 4, 7, 8, 6, 5, 21 }, new long[] { 3000, 4500, 8000, 3, 40, 0 }, new long[] { 0, 0, 0, 0, 0, 0 });
			Trainer e = T("Tom Baker", 2, 0, 0, new long[] { 210, 20, 0, 1, 3, 5, 7, 6, 8, 6, 30 }, new long[] { 240, 15, 0, 1, 2, 6, 8, 5, 7, 9, 26 }, new long[] { 0, 0, 0, 0, 0, 0 }, new long[] { 2000, 7500, 7500, 1, 0, 0 });
			Trainer f = T("Yuki Sato", 4, 0, 7, new long[] { 180, 15, 0, 1, 1, 3, 6, 7, 5, 9, 27 }, new long[] { 150, 10, 0, 0, 2, 2, 5, 6, 4, 8, 31 }, new long[] { 500, 2500, 2500, 1, 25, 0 }, new long[] { 0, 0, 0, 0, 0, 0 });
			T("Omar Haddad", 3, 0, 0, new long[] { 150, 10, 0, 0, 2, 2, 5, 4, 6, 7, 33 }, new long[] { 170, 25, 0, 1, 1, 3, 6, 5, 5, 6, 29 }, new long[] { 0, 0, 0, 0, 0, 0 }, new long[] { 0, 0, 0, 0, 0, 0 });
			T("Sofia Lind", 1, 0, 0, new long[] { 120, 5, 0, 0, 1, 2, 4, 5, 3, 6, 29 }, new long[] { 100, 5, 0, 0, 0, 1, 3, 4, 4, 5, 35 }, new long[] { 0, 0, 0, 0, 0, 10 }, new long[] { 0, 0, 0, 0, 0, 0 });

			void H(string name, Trainer owner, int noofTop, int series, long[] cur, long[] prev)
			{
				RecordHorses.Add(new RecordHorse { ID = NewID(), Owner = owner.ID, Name = name, NoofTop = noofTop, Series = series, Cur = cur, Prev = prev,
					SeriesTime = series > 0 ? PubF.DateToStr(now.AddDays(-series)) : "" });
			}
			H("Silver Comet", a, 2, 1, new long[] { 260, 40, 2, 4, 2, 1, 8, 3, 2, 1, 4 }, new long[] { 240, 30, 1, 3, 3, 1, 7, 4, 2, 2, 5 });
			H("Red Lantern", b, 1, 2, new long[] { 230, 35, 1, 3, 3, 2, 7, 4, 3, 2, 5 }, new long[] { 250, 45, 2, 4, 2, 2, 8, 3, 3, 1, 4 });
			H("Morning Dew", c, 0, 1, new long[] { 190, 20, 1, 1, 3, 3, 5, 5, 4, 3, 6 }, new long[] { 170, 15, 0, 1, 2, 4, 4, 5, 5, 3, 7 });
			H("Blue Harbour", a, 1, 0, new long[] { 160, 15, 0, 1, 2, 2, 4, 4, 3, 4, 8 }, new long[] { 180, 20, 0, 2, 2, 1, 5, 3, 4, 3, 7 });
			H("Desert Wind", d, 0, 3, new long[] { 140, 10, 0, 0, 2, 3, 3, 4, 4, 3, 9 }, new long[] { 120, 10, 0, 0, 1, 3, 3, 3, 5, 4, 8 });
			H("Lucky Clover", e, 0, 0, new long[] { 110, 5, 0, 0, 1, 2, 3, 2, 4, 5, 10 }, new long[] { 130, 10, 0, 1, 1, 1, 3, 3, 3, 4, 9 });

			void G(string name, Trainer leader, int member, int noofTop, long[] cur, long[] prev)
			{
				RecordGroups.Add(new RecordGroup { ID = NewID(), Leader = leader.ID, Name = name, Member = member, NoofTop = noofTop, Cur = cur, Prev = prev });
			}
			G("Golden Stirrups", a, 12, 2, new long[] { 820, 110, 5, 12, 9, 8, 30, 22, 18, 15, 60 }, new long[] { 780, 90, 4, 10, 10, 9, 28, 21, 19, 16, 64 });
			G("Harbour Riders", b, 9, 1, new long[] { 700, 95, 3, 9, 10, 7, 25, 20, 17, 16, 58 }, new long[] { 760, 100, 4, 11, 8, 7, 27, 19, 18, 14, 59 });
			G("Desert Stars", d, 7, 0, new long[] { 540, 60, 1, 5, 6, 9, 18, 17, 15, 14, 70 }, new long[] { 500, 55, 1, 4, 7, 8, 16, 17, 16, 15, 72 });
			G("Northern Lights", f, 5, 0, new long[] { 390, 40, 0, 2, 4, 6, 12, 13, 11, 12, 75 }, new long[] { 420, 45, 0, 3, 4, 5, 13, 12, 12, 11, 73 });

			// A week of the G1, G2, horse, group and bet competitions from the start of the week; the 4-hour
			// season and the daily top-trainer, top-horse and top-group races from today's start.
			string gifts = "1~1~100000~100~Y~2~2~1~0~0~Y~1~1~0~0~1~1~0~Grand Prix Colt~6~2~3~50000~50~N~N~0~0~4~10~10000~10~N~N~0~0~";
			DateTime week = now.Date.AddDays(-(((int)now.DayOfWeek + 6) % 7));
			void E(int no, int type, DateTime first, int every, int hours) => RaceEvents.Add(new RaceEvent { No = no, Type = type, First = first, Every = every, Hours = hours, Gifts = gifts });
			E(1, 0, now.Date, 4, 4);
			E(2, 0, week, 168, 168);
			E(4, 1, week, 168, 120);
			E(5, 0, week, 168, 168);
			E(6, 0, week, 168, 168);
			E(7, 0, now.Date, 24, 24);
			E(8, 0, week, 168, 168);
			E(10, 0, now.Date, 24, 20);
			E(11, 0, now.Date, 24, 20);
			E(12, 0, now.Date, 24, 20);
			E(13, 0, week, 168, 168);
		}
	}

	// The rows and fields of the record lists.
	static class RecordList
	{
		public const int PageSize = 20;
		public const int P = 0, INT = 2, G1 = 3, G2 = 4, First = 6;

		// A row of a list: a trainer with the horse or group it stands for, and the record it is ranked by.
		public class Row
		{
			public Trainer T;
			public RecordHorse H;
			public RecordGroup G;
			public long[] S;
		}

		public static List<Row> Ranked(IEnumerable<Row> rows, int key) => rows.OrderByDescending(r => r.S[key]).ThenByDescending(r => r.S[P]).ToList();

		// A row's fields: a season's record (or part of it) and nested field lists are spread.
		public static List<object> F(params object[] fields) => Reply.Flat(fields).ToList();

		public static List<object> Who(Trainer t) => F(t.ID, t.FBID, Reply.U(t.Name));

		public static List<object> Group(Row r) => F(r.G.ID, Reply.U(r.G.Name), Who(r.T));

		// The record without CurPoint, as the history lists send it.
		public static IEnumerable<long> NoCur(long[] s) => s.Take(1).Concat(s.Skip(2));

		public static List<List<object>> Ranks(List<Row> rows, Func<int, Row, List<object>> row) => rows.Select((r, i) => row(i + 1, r)).ToList();

		// A count, then the rows.
		public static string Count(IEnumerable<List<object>> rows)
		{
			List<List<object>> l = rows.ToList();
			return Reply.Ok(l.Count, l.SelectMany(r => r));
		}

		// The start of the next page (0 once none is left), then the page from start (the first row's place, from 1);
		// the first page begins with the player's own row when own is given.
		public static string Page(List<List<object>> rows, long start, List<object> own = null)
		{
			int from = (int)Math.Max(start, 1) - 1;
			List<List<object>> page = rows.Skip(from).Take(PageSize).ToList();
			if (own != null && from == 0)
				page.Insert(0, own);
			return Reply.Ok(from + PageSize < rows.Count ? from + PageSize + 1 : 0, page.SelectMany(r => r));
		}

		// The player's own row: theirs in the list, or an unranked one (count 0, no name: the client puts its own).
		public static List<object> Own(List<Row> rows, List<List<object>> fields, long userID)
		{
			int i = rows.FindIndex(r => r.T.ID == userID);
			return i >= 0 ? fields[i] : F(0, userID, "", "", new long[fields.Count > 0 ? fields[0].Count - 4 : 0]);
		}
	}

	public partial class Server
	{
		// The sample trainers, then every registered user.
		IEnumerable<Trainer> RecordTrainers() => State.Trainers.Concat(State.Users.Select(UserTrainer));

		Trainer RecordTrainer(long id) => State.Trainers.Find(t => t.ID == id) ?? (State.UserByID(id) is User u ? UserTrainer(u) : new Trainer { ID = id });

		// A registered user in race group 1: this season his season's points, then the wins and places of all his races (none
		// last season); his paid bets of today and yesterday.
		Trainer UserTrainer(User u)
		{
			Trainer t = new Trainer { ID = u.ID, Name = u.Name, FBID = u.FBID, NoofTop = u.NoofTopTrainer,
				Cur = new long[] { u.CurPoint, u.CurPoint, u.INT, u.G1, u.G2, u.G3, u.First, u.Second, u.Third, u.Fourth, u.Lost } };
			(t.Bet, t.BetTime) = BetRecord(u, DateTime.Today);
			(t.PrevBet, t.PrevBetTime) = BetRecord(u, DateTime.Today.AddDays(-1));
			return t;
		}

		// The paid bets on the races of a day (each race's bets one bet): the best one's stake and win (by net win) and its race's
		// start, the wins added up, the winning bets; then the credits won this 4-hour season as points, and no jackpot.
		(long[], string) BetRecord(User u, DateTime day)
		{
			var bets = State.Bets.Where(b => b.User == u.ID && b.Paid && RaceStart(b.Count, b.RacNo).Date == day)
				.Select(b => (b, Stake: (long)(b.Win.Sum() + b.Place.Sum() + b.Q.Sum() + b.PQ.Sum()), Won: b.Won)).OrderByDescending(x => x.Won - x.Stake).ToList();
			if (bets.Count == 0)
				return (new long[6], "");
			long season = bets.Where(x => x.b.Count == User.Block(DateTime.Now)).Sum(x => x.Won);
			return (new[] { bets[0].Stake, bets[0].Won, bets.Sum(x => x.Won), bets.Count(x => x.Won > 0), season, 0 }, PubF.DateToStr(RaceStart(bets[0].b.Count, bets[0].b.RacNo)));
		}

		IEnumerable<Row> UserRows(bool prev) => RecordTrainers().Select(t => new Row { T = t, S = prev ? t.Prev : t.Cur });

		// The sample horses, then the registered users' named horses with the wins and places of all their races.
		IEnumerable<Row> HorseRows(bool prev) => State.RecordHorses
			.Concat(State.Horses.Where(h => h.Name != "" && h.Place != Place.Born && h.Place != Place.Retired && State.UserByID(h.Owner) != null)
				.Select(h => new RecordHorse { ID = h.ID, Owner = h.Owner, Name = h.Name, Cur = new long[] { 0, 0, h.INT, h.G1, h.G2, h.G3, h.First, h.Second, h.Third, h.Fourth, h.Lost } }))
			.Select(h => new Row { T = RecordTrainer(h.Owner), H = h, S = prev ? h.Prev : h.Cur });

		// The sample groups, then the server's groups: members, top-group count, this season's points and the wins and places of
		// all their races (GROUPINFO's record; none last season).
		IEnumerable<Row> GroupRows(bool prev) => State.RecordGroups
			.Concat(State.Groups.Select(g => new RecordGroup { ID = g.ID, Leader = g.Leader, Name = g.Name, Member = g.Members.Count, NoofTop = g.Record[20],
				Cur = new long[] { g.Record[10], g.Record[10] }.Concat(g.Record.Skip(1).Take(9).Select(v => (long)v)).ToArray() }))
			.Select(g => new Row { T = RecordTrainer(g.Leader), G = g, S = prev ? g.Prev : g.Cur });

		// Those who bet, ranked by the best single bet's net win (event 7) or by the wins added up (event 8), put before the bet record.
		IEnumerable<Row> BetRows(bool prev, bool acc) => RecordTrainers().Select(t => (t, b: prev ? t.PrevBet : t.Bet)).Where(x => x.b[0] > 0)
			.Select(x => new Row { T = x.t, S = new[] { acc ? x.b[2] : x.b[1] - x.b[0] }.Concat(x.b).ToArray() });

		// The ranked rows of a race event's list (RecordF.Draw_Record), this season's or the last.
		List<Row> EventRows(int no, bool prev) => no switch
		{
			1 => Ranked(UserRows(prev), P),
			2 => Ranked(UserRows(prev), G1),
			13 => Ranked(UserRows(prev).Where(r => r.S[G1] < 3), G2),
			10 => Ranked(UserRows(prev), First),
			4 => Ranked(HorseRows(prev), P),
			11 => Ranked(HorseRows(prev), First),
			5 => Ranked(GroupRows(prev), G1),
			6 => Ranked(GroupRows(prev), P),
			12 => Ranked(GroupRows(prev), First),
			7 => Ranked(BetRows(prev, false), 0),
			8 => Ranked(BetRows(prev, true), 0),
			_ => new List<Row>(),
		};

		// Users: GI counts (D01), G1 (D02, D02H), G2 (D32, D32H), the season of a race group (D03, D03H), top trainers (D05, D06,
		// D06P, D20), full wins (D07). D02, D32 and D03 carry the player's id and start with their own row.
		string D01(Request q) => Page(Ranks(Ranked(UserRows(false), G1).OrderByDescending(r => r.S[INT]).ToList(), (n, r) => F(n, Who(r.T), r.S.Skip(INT))), q.Num(4));
		string D02(Request q) => OwnPage(EventRows(2, false), G1, q.Num(4), q.Num(5));
		string D02H(Request q) => Count(Ranks(EventRows(2, true), (n, r) => F(n, Who(r.T), r.S.Skip(G1))));
		string D32(Request q) => OwnPage(EventRows(13, false), G2, q.Num(4), q.Num(5));
		string D32H(Request q) => Count(Ranks(EventRows(13, true), (n, r) => F(n, Who(r.T), r.S.Skip(G2))));
		string D03B(Request q) => OwnPage(EventRows(1, false).Where(r => r.T.RacGroup == q.Num(6)).ToList(), 0, q.Num(4), q.Num(5));
		string D03H(Request q) => Count(Ranks(EventRows(1, true).Where(r => r.T.RacGroup == q.Num(4)).ToList(), (n, r) => F(n, Who(r.T), NoCur(r.S))));
		string D05(Request q) => Count(Ranked(UserRows(true).Where(r => r.T.NoofTop > 0), First).OrderByDescending(r => r.T.NoofTop).Select(r => F(Who(r.T), r.S.Skip(INT), r.T.RacGroup)));
		string D06(Request q) => Count(EventRows(10, false).Select(r => F(Who(r.T), r.S.Skip(INT))));
		string D06P(Request q) => Count(EventRows(10, true).Select(r => F(Who(r.T), r.S.Skip(INT))));
		string D20(Request q) => Count(RecordTrainers().Where(t => t.NoofTop > 0).OrderByDescending(t => t.NoofTop).Select(t => F(Who(t), t.NoofTop)));
		string D07(Request q) => Count(RecordTrainers().Where(t => t.FullWin != "").OrderByDescending(t => t.FullWin, StringComparer.Ordinal).Select(t => F(t.FullWin, Who(t), t.RacGroup)));

		// Count, id, name, then the record from field from.
		static string OwnPage(List<Row> rows, int from, long userID, long start)
		{
			List<List<object>> fields = Ranks(rows, (n, r) => F(n, Who(r.T), r.S.Skip(from)));
			return Page(fields, start, Own(rows, fields, userID));
		}

		// Horses: the champion (D09, D09H), top horses (D10, D11, D11P, D21), the winners of a race series (D08).
		string D09A(Request q) => Page(Ranks(EventRows(4, false), (n, r) => F(n, Reply.U(r.H.Name), Who(r.T), r.S)), q.Num(4));
		string D09H(Request q) => Count(Ranks(EventRows(4, true), (n, r) => F(n, Reply.U(r.H.Name), Who(r.T), NoCur(r.S))));
		string D10(Request q) => Count(Ranked(HorseRows(true).Where(r => r.H.NoofTop > 0), First).OrderByDescending(r => r.H.NoofTop).Select(r => F(Who(r.T), Reply.U(r.H.Name), r.S.Skip(INT), r.T.RacGroup)));
		string D11(Request q) => Count(EventRows(11, false).Select(r => F(Who(r.T), Reply.U(r.H.Name), r.S.Skip(INT))));
		string D11P(Request q) => Count(EventRows(11, true).Select(r => F(Who(r.T), Reply.U(r.H.Name), r.S.Skip(INT))));
		string D21(Request q) => Count(HorseRows(true).Where(r => r.H.NoofTop > 0).GroupBy(r => r.T.ID).Select(o => (o.First().T, Top: o.Sum(r => r.H.NoofTop)))
			.OrderByDescending(o => o.Top).Select(o => F(Who(o.T), o.Top)));
		string D08(Request q) => Count(HorseRows(false).Where(r => r.H.Series == q.Num(3)).OrderByDescending(r => r.H.SeriesTime, StringComparer.Ordinal)
			.Select(r => F(Reply.U(r.H.SeriesTime), Who(r.T), Reply.U(r.H.Name))));

		// Groups, each with its leader: G1 (D12, D12H), the champion (D13, D13H), top groups (D17, D18, D18P), GI counts (D19).
		string D12(Request q) => Page(Ranks(EventRows(5, false), (n, r) => F(n, Group(r), r.S.Skip(G1))), q.Num(5));
		string D12H(Request q) => Count(Ranks(EventRows(5, true), (n, r) => F(n, Group(r), r.S.Skip(G1))));
		string D13A(Request q) => Page(Ranks(EventRows(6, false), (n, r) => F(n, Group(r), r.S)), q.Num(5));
		string D13H(Request q) => Count(Ranks(EventRows(6, true), (n, r) => F(n, Group(r), NoCur(r.S))));
		string D17(Request q) => Count(Ranked(GroupRows(true).Where(r => r.G.NoofTop > 0), First).OrderByDescending(r => r.G.NoofTop).Select(r => F(Group(r), r.S.Skip(INT), r.T.RacGroup)));
		string D18(Request q) => Count(EventRows(12, false).Select(r => F(Group(r), r.S.Skip(INT))));
		string D18P(Request q) => Count(EventRows(12, true).Select(r => F(Group(r), r.S.Skip(INT))));
		string D19(Request q) => Page(Ranks(Ranked(GroupRows(false), INT), (n, r) => F(n, Group(r), r.G.Member, r.S.Skip(INT))), q.Num(4));

		// Bets: the best bets of the day (D15, D15H), the wins added up (D16, D16H), the points in the current race (D25).
		string D15(Request q) => Count(EventRows(7, false).Select(r => F(r.T.BetTime, Who(r.T), r.S[1], r.S[2], r.S[0])));
		string D15H(Request q) => Count(EventRows(7, true).Select(r => F(r.T.PrevBetTime, Who(r.T), r.S[1], r.S[2], r.S[0])));
		string D16(Request q) => Count(Ranks(EventRows(8, false), (n, r) => F(n, Who(r.T), r.S[3], r.S[4])));
		string D16H(Request q) => Count(EventRows(8, true).Select(r => F(Who(r.T), r.S[3], r.S[4])));
		string D25(Request q) => Count(RecordTrainers().Where(t => t.Bet[4] > 0 || t.Bet[5] > 0).OrderByDescending(t => t.Bet[4]).Select(t => F(Who(t), t.Bet[4], t.Bet[5])));

		// The player's place in each race event's list this season: their own row, best horse, or their group; the 4-hour season
		// (event 1) within their race group, as D03B lists it.
		string D50(Request q)
		{
			long userID = q.Num(4);
			long groupID = State.UserByID(userID)?.GroupID ?? 0;
			int racGroup = RecordTrainer(userID).RacGroup;
			return Count(State.RaceEvents.Select(e => (e.No, EventRows(e.No, false).Where(r => e.No != 1 || r.T.RacGroup == racGroup).ToList()
				.FindIndex(r => r.G != null ? r.G.ID == groupID : r.T.ID == userID)))
				.Where(e => e.Item2 >= 0).Select(e => F(e.No, e.Item2 + 1)));
		}

		// The race events: the current period (seconds from now; no double-prize horses), the prizes, and the winner of last season's list.
		string R06(Request q)
		{
			DateTime now = DateTime.Now;
			long Sec(DateTime d) => (long)Math.Ceiling((d - now).TotalSeconds);
			return Count(State.RaceEvents.Select(e =>
			{
				DateTime start = e.First.AddHours(Math.Floor((now - e.First).TotalHours / e.Every) * e.Every);
				Row w = EventRows(e.No, true).FirstOrDefault();
				return F(e.No, Sec(start), Sec(start.AddHours(e.Hours)), -9999, Sec(start.AddHours(e.Every)), e.Type,
					Enumerable.Range(0, 6).Select(i => F(0, "", 0)).SelectMany(x => x).ToList(), e.Gifts,
					Reply.U(w?.T.Name), Reply.U(w?.H?.Name), Reply.U(w?.G?.Name));
			}));
		}
	}
}
