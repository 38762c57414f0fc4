// Stand-in of the game server: the gift box (G01 list, G02 claim) and invite codes (U07).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	// Type 1 credits, 2 coin (diamonds), 4 food ItemNo 1/15/16/17/18, 5 horse item ItemNo 1-4, 6 jockey coupons. Owner 0: to every player.
	public class Gift
	{
		public long ID, Owner;
		public DateTime Date, Expiry;
		public int Type, ItemNo, HHC_No, Qty, EVT_No;
		public List<long> TakenBy = new List<long>();
	}

	// A code that one player may enter once, for Credits.
	public class InviteCode
	{
		public string Code = "";
		public long Credits, UsedBy;
	}

	public partial class User
	{
		public bool InviteCodeEntered;
	}

	public partial class State
	{
		public List<Gift> Gifts = new List<Gift>();
		public List<InviteCode> InviteCodes = new List<InviteCode>();

		void SeedGifts()
		{
			Gifts.Add(new Gift { ID = NewID(), Date = DateTime.Now, Expiry = DateTime.Now.AddDays(30), Type = 1, Qty = 1000 });
			Gifts.Add(new Gift { ID = NewID(), Date = DateTime.Now, Expiry = DateTime.Now.AddDays(30), Type = 2, Qty = 10 });
			foreach (string code in new[] { "HORSE00001", "HORSE00002", "HORSE00003" })
				InviteCodes.Add(new InviteCode { Code = code, Credits = 500 });
		}
	}

	public partial class Server
	{
		// Food1 · Food15 · Food16 · Food17 · Food18 · Item1-4 · JockeyCoupon.
		static List<object> Stock(User u) => new List<object> { u.Food1, u.Food15, u.Food16, u.Food17, u.Food18, u.Item[1], u.Item[2], u.Item[3], u.Item[4], u.JockeyCoupon };

		// RND · VER · LANG · DEV · UID · PWD · LC · KEY · TIME → count · {ID · date, expiry in seconds from now · Type · ItemNo · HHC_No · Qty · EVT_No}.
		string G01(Request q)
		{
			if (Owner(q, 5, 6, 7, out string refusal) is not User u)
				return refusal;
			List<Gift> l = State.Gifts.Where(g => (g.Owner == u.ID || g.Owner == 0) && !g.TakenBy.Contains(u.ID) && g.Expiry > DateTime.Now).ToList();
			return Reply.Ok(l.Count, l.SelectMany(g => new object[] { g.ID, (long)(g.Date - DateTime.Now).TotalSeconds, (long)(g.Expiry - DateTime.Now).TotalSeconds, g.Type, g.ItemNo, g.HHC_No, g.Qty, g.EVT_No }));
		}

		// RND · RND · VER · LANG · DEV · UID · PWD · LC · gift id · TRAN · KEY · TIME → credits · coin · action count · action race · Stock.
		string G02(Request q)
		{
			if (Owner(q, 6, 7, 8, out string refusal) is not User u)
				return refusal;
			Gift g = State.Gifts.Find(x => x.ID == q.Num(9) && (x.Owner == u.ID || x.Owner == 0));
			if (g == null || g.Expiry <= DateTime.Now)
				return Reply.Err(1);
			if (g.TakenBy.Contains(u.ID))
				return Reply.Err(2);
			g.TakenBy.Add(u.ID);
			if (g.Type == 1)
				u.Credits += g.Qty;
			else if (g.Type == 2)
				u.Coin += g.Qty;
			else if (g.Type == 4 && g.ItemNo == 1)
				u.Food1 += g.Qty;
			else if (g.Type == 4 && g.ItemNo == 15)
				u.Food15 += g.Qty;
			else if (g.Type == 4 && g.ItemNo == 16)
				u.Food16 += g.Qty;
			else if (g.Type == 4 && g.ItemNo == 17)
				u.Food17 += g.Qty;
			else if (g.Type == 4 && g.ItemNo == 18)
				u.Food18 += g.Qty;
			else if (g.Type == 5)
				u.Item[g.ItemNo] += g.Qty;
			else if (g.Type == 6)
				u.JockeyCoupon += g.Qty;
			return Reply.Ok(u.Credits, u.Coin, u.ActionCount, u.ActionRacNo, Stock(u));
		}

		// RND · RND · VER · LANG · DEV · UID · PWD · invite code · LC · TRAN · KEY · TIME → credits · coin · Stock.
		string U07(Request q)
		{
			if (Owner(q, 6, 7, 9, out string refusal) is not User u)
				return refusal;
			InviteCode c = State.InviteCodes.Find(x => x.Code == q[8]);
			if (u.InviteCodeEntered)
				return Reply.Err(3);
			if (c == null)
				return Reply.Err(1);
			if (c.UsedBy != 0)
				return Reply.Err(2);
			c.UsedBy = u.ID;
			u.InviteCodeEntered = true;
			u.Credits += c.Credits;
			return Reply.Ok(u.Credits, u.Coin, Stock(u));
		}
	}
}
