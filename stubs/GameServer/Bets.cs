// Stand-in of the game server: bets on the race now open (E01) and their payout by the finishing order (E02).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GameServer
{
	public partial class Server
	{
		// VER LANG DEV UID PWD COUNT RACNO SERVERNO WIN PLACE Q PQ TRIO LC TRAN: new bets join the owner's bets on the race, paid from the credits.
		string E01B(Request q)
		{
			User u = Owner(q, 4, 5, 14, out string refusal);
			if (u == null)
				return refusal;
			long count = q.Num(6);
			int racNo = (int)q.Num(7);
			long race = count * RaceF.gNoofRaceList + racNo, now = User.RaceSlot(DateTime.Now);
			if (race > now)
				return Reply.Err(1);
			if (race < now || racNo < 1)
				return Reply.Err(2);
			Race r = RaceOf(count, racNo);
			int n = r.Runners.Count, pairs = n * (n - 1) / 2;
			Bet b = BetOf(u, count, racNo) ?? new Bet { User = u.ID, Count = count, RacNo = racNo, Win = new int[n + 1], Place = new int[n + 1], Q = new int[pairs], PQ = new int[pairs] };
			int[][] now2 = { Amounts(q[9], n, 1), Amounts(q[10], n, 1), Amounts(q[11], pairs, 0), Amounts(q[12], pairs, 0) };
			int[][] held = { b.Win, b.Place, b.Q, b.PQ };
			long cost = now2.Sum(a => a.Sum());
			if (u.Credits < cost)
				return Reply.Err(3, u.Credits);
			for (int t = 0; t < 4; t++)
				for (int i = 0; i < held[t].Length; i++)
					if (held[t][i] + now2[t][i] > RaceCardF.gMaxBet)
						return Reply.Err(4, Slots(b.Win, 1), Slots(b.Place, 1), Slots(b.Q, 0), Slots(b.PQ, 0), "", 0);
			for (int t = 0; t < 4; t++)
				for (int i = 0; i < held[t].Length; i++)
					held[t][i] += now2[t][i];
			u.Credits -= cost;
			if (!State.Bets.Contains(b))
				State.Bets.Add(b);
			return Reply.Ok(u.Credits, u.Daily[5], u.Daily[6], u.Daily[25], Slots(b.Win, 1), Slots(b.Place, 1), Slots(b.Q, 0), Slots(b.PQ, 0), "");
		}

		// Bet slots as RaceCardF.BetArrayToStr writes them: "N" for none, else the amount in two digits; win and place from runner 1, pairs in the order (1,2),(1,3)…(n-1,n).
		static int[] Amounts(string s, int slots, int first)
		{
			int[] a = new int[slots + first];
			for (int i = first; i < a.Length && s.Length > 0; i++)
			{
				bool none = s[0] == 'N';
				a[i] = none ? 0 : (int)PubF.Val(PubF.Left(s, 2));
				s = s.Substring(Math.Min(s.Length, none ? 1 : 2));
			}
			return a;
		}

		static string Slots(int[] a, int first)
		{
			if (a.Skip(first).All(v => v == 0))
				return "";
			StringBuilder s = new StringBuilder();
			for (int i = first; i < a.Length; i++)
				s.Append(a[i] == 0 ? "N" : PubF.Right("0" + a[i], 2));
			return s.ToString();
		}

		// The owner's bets on a race.
		Bet BetOf(User u, long count, int racNo) => State.Bets.Find(o => o.User == u.ID && o.Count == count && o.RacNo == racNo);

		// The slot of the pair of runners a < b.
		static int Pair(int n, int a, int b)
		{
			if (a > b)
				(a, b) = (b, a);
			return (a - 1) * n - a * (a - 1) / 2 + (b - a - 1);
		}

		// RND VER LANG DEV UID PWD LC TRAN COUNT RACNO SERVERNO: once the race is over, its first three and the odds pay the owner's winning bets,
		// and each credit staked on a winning ticket earns a point.
		string E02A(Request q)
		{
			User u = Owner(q, 5, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			long count = q.Num(9);
			int racNo = (int)q.Num(10);
			Bet b = BetOf(u, count, racNo);
			if (b == null)
				return Reply.Err(5);
			if (RaceStart(count, racNo) > DateTime.Now)
				return Reply.Err(1);
			if (b.Paid)
				return Reply.Err(3, u.Credits, u.SpecialPoint);
			Race r = RaceOf(count, racNo);
			Run(r);
			int n = r.Runners.Count;
			int[] at = new int[4];
			foreach (Starter x in r.Runners.Where(x => x.Result <= 3))
				at[x.Result] = x.No;
			Odds(r, out float[] win, out float[] place, out float[] qo, out float[] pqo);
			int p12 = Pair(n, at[1], at[2]), p13 = Pair(n, at[1], at[3]), p23 = Pair(n, at[2], at[3]);
			float[] pay = { win[at[1]], place[at[1]], place[at[2]], place[at[3]], qo[p12], pqo[p12], pqo[p13], pqo[p23] };
			int[] bet = { b.Win[at[1]], b.Place[at[1]], b.Place[at[2]], b.Place[at[3]], b.Q[p12], b.PQ[p12], b.PQ[p13], b.PQ[p23] };
			long total = 0;
			for (int i = 0; i < pay.Length; i++)
				total += (long)PubF.Int(pay[i] * bet[i]);
			(b.Paid, b.Won) = (true, total);
			if (total == 0)
				return Reply.Err(5);
			u.Credits += total;
			int points = bet.Sum();
			u.SpecialPoint += points;
			List<object> f = new List<object> { u.Credits, u.SpecialPoint, points, at[1], at[2], at[3] };
			f.AddRange(pay.Cast<object>());
			f.AddRange(new object[] { 0, 0 });
			f.AddRange(bet.Cast<object>());
			f.Add(0);
			return Reply.Ok(f);
		}

		// The odds that the race card shows (RaceF.CalBetPay), worked out the same way from the runners' bet points and the race's bet seed.
		static void Odds(Race r, out float[] win, out float[] place, out float[] q, out float[] pq)
		{
			string seed = r.BetSeed;
			float Rnd()
			{
				float v = PubF.Val(PubF.Left(seed, 3));
				seed = seed.Substring(1) + seed[0];
				return (v == 0 ? 1 : v) / 1000;
			}
			float Round(float v, float min, int top, int over) => v < min ? min : v < 1.1f ? PubF.Round(v, 2) : v <= 9.99f ? PubF.Round(v, 1) : v > top ? over + PubF.Int(Rnd() * 1000) : PubF.Int(v);
			int n = r.Runners.Count;
			int[] bp = new int[n + 1];
			foreach (Starter x in r.Runners)
				bp[x.No] = x.BetPoint;
			win = new float[n + 1];
			place = new float[n + 1];
			q = new float[n * (n - 1) / 2];
			pq = new float[q.Length];
			float total = 0;
			for (int i = 1; i <= n; i++)
				total = total + bp[i];
			for (int i = 1; i <= n; i++)
			{
				win[i] = bp[i] != 0 ? total / bp[i] : total;
				win[i] = win[i] * ((70 + (Rnd() * 20)) / 100);
				win[i] = Round(win[i], RaceF.gBetMinWin, 10000, 9000);
				place[i] = win[i] / ((25 + (Rnd() * 15)) / 10);
				place[i] = Round(place[i], RaceF.gBetMinPlace, 4000, 3000);
			}
			total = 0;
			for (int a = 1; a < n; a++)
				for (int c = a + 1; c <= n; c++)
					total = total + (bp[a] * bp[c]);
			for (int a = 1; a < n; a++)
				for (int c = a + 1; c <= n; c++)
				{
					int k = Pair(n, a, c);
					q[k] = total / (bp[a] * bp[c]) / 2;
					q[k] = q[k] * ((70 + (Rnd() * 20)) / 100);
					q[k] = Round(q[k], RaceF.gBetMinQ, 10000, 9000);
					pq[k] = q[k] / ((25 + (Rnd() * 15)) / 10);
					pq[k] = Round(pq[k], RaceF.gBetMinPQ, 4000, 3000);
				}
		}
	}

	public partial class State
	{
		public List<Bet> Bets = new List<Bet>();
	}

	// An owner's confirmed bets on a race: credits on each runner to win and to place, on each pair (Q, PQ).
	public class Bet
	{
		public long User, Count;
		public int RacNo;
		public int[] Win, Place, Q, PQ;
		public bool Paid;
		public long Won;
	}
}
