// Stand-in of the game server: the horse auction (B02 bids, D33 its record and event, B01 the event's gift horse) and moving a ranch horse to the stable (B08).
using System;
using System.Collections.Generic;

namespace GameServer
{
	public partial class Server
	{
		// VER LANG DEV UID: start · end · next refresh (seconds from now, −9999 none) · points · reimbursed diamonds · last bid · gift taken · tiers ·
		// the gift horse's name · grade · born · colour · sex · price of 1 · price of 10.
		string D33(Request q)
		{
			User u = State.UserByID(q.Num(4)) ?? new User();
			AuctionEvent e = State.Auction;
			return Reply.Ok(Offset(e.Start), Offset(e.End), 600, u.AuctionPoint, e.Reimburse(u.AuctionPoint), u.LastBidDate, u.AuctionGift, e.GiftList,
				Reply.U(e.Horse.Name), e.Horse.Grade, e.Horse.Born, e.Horse.HR, e.Horse.Sex, State.BidPrice1, State.BidPrice10);
		}

		static long Offset(string date) => date == "" ? -9999 : (long)(PubF.StrToDate(date) - DateTime.Now).TotalSeconds;

		// VER LANG DEV UID PWD LC QTY TRAN: diamonds · ranch horses · bids today · points · count · count × BUYHORSE.
		string B02(Request q)
		{
			User u = Owner(q, 4, 5, 6, out string refusal);
			if (u == null)
				return refusal;
			int qty = q.Num(7) == 10 ? 10 : 1;
			long price = qty == 10 ? State.BidPrice10 : State.BidPrice1;
			List<Horse> sale = State.AuctionLots;
			if (u.Coin < price)
				return Reply.Err(1, u.Coin);
			if (State.HorsesOf(u.ID, Place.Ranch).Count + qty > u.MaxRanchHorse)
				return Reply.Err(2, State.HorsesOf(u.ID, Place.Ranch).Count, u.MaxRanchHorse);
			if (sale.Count == 0)
				return Reply.Err(3);
			u.Spend(State, price);
			u.Daily[23] += qty;
			u.LastBidDate = PubF.DateToStr(DateTime.Now);
			if (State.Auction.Running())
				u.AuctionPoint += qty;
			List<object> f = new List<object>();
			for (int i = 0; i < qty; i++)
				f.AddRange(Won(u, sale[State.NextLot++ % sale.Count]).BuyRecord());
			return Reply.Ok(u.Coin, State.HorsesOf(u.ID, Place.Ranch).Count, u.Daily[23], u.AuctionPoint, qty, f);
		}

		// VER LANG DEV UID PWD LC TRAN: the event's gift horse for the owner whose points reached the top tier · gift taken · ranch horses · BUYHORSE.
		string B01(Request q)
		{
			User u = Owner(q, 4, 5, 6, out string refusal);
			if (u == null)
				return refusal;
			AuctionEvent e = State.Auction;
			if (u.AuctionGift != 0)
				return Reply.Err(2);
			if (!e.Running() || u.AuctionPoint < e.TopPoint())
				return Reply.Err(1, u.AuctionPoint);
			u.AuctionGift = 1;
			Horse h = Won(u, e.Horse);
			return Reply.Ok(u.AuctionGift, State.HorsesOf(u.ID, Place.Ranch).Count, h.BuyRecord());
		}

		// A new horse of the owner's ranch, made after a lot.
		Horse Won(User u, Horse lot) => State.AddHorse(lot.Copy(), u.ID, Place.Ranch);

		// VER LANG DEV UID PWD LC TRAN RANCHID NAME: the named horse moves to the stable · gHorse · gRanchHorse · HORSEREC.
		string B08(Request q)
		{
			User u = Owner(q, 4, 5, 6, out string refusal);
			if (u == null)
				return refusal;
			Horse h = State.HorseOf(u, q.Num(8), Place.Ranch);
			if (h == null)
				return Reply.Status("R2");
			int stable = State.HorsesOf(u.ID, Place.Stable).Count;
			if (stable >= u.MaxHorse)
				return Reply.Err(1, u.MaxHorse);
			h.Name = q.Text(9).Trim();
			h.Place = Place.Stable;
			List<object> f = new List<object> { stable + 1, State.HorsesOf(u.ID, Place.Ranch).Count };
			f.AddRange(h.Record());
			return Reply.Ok(f);
		}
	}

	// The auction's event: bids while it runs earn points; the tiers of GiftList ("points~diamonds~…") reimburse diamonds, the top tier also gives Horse.
	public class AuctionEvent
	{
		public string Start = "", End = "", GiftList = "";
		public Horse Horse = new Horse();

		public bool Running() => string.CompareOrdinal(Start, PubF.DateToStr(DateTime.Now)) <= 0 && string.CompareOrdinal(PubF.DateToStr(DateTime.Now), End) < 0;

		public long Reimburse(long points)
		{
			long coin = 0;
			string[] t = GiftList.Split('~');
			for (int i = 0; i + 1 < t.Length; i += 2)
				if (points >= PubF.Val(t[i]) && PubF.Val(t[i + 1]) > coin)
					coin = PubF.Val(t[i + 1]);
			return coin;
		}

		public long TopPoint()
		{
			long top = 0;
			string[] t = GiftList.Split('~');
			for (int i = 0; i + 1 < t.Length; i += 2)
				top = Math.Max(top, PubF.Val(t[i]));
			return top;
		}
	}

	public partial class State
	{
		public long BidPrice1 = 10, BidPrice10 = 90;
		public int NextLot;
		public List<Horse> AuctionLots = new List<Horse>();
		public AuctionEvent Auction = new AuctionEvent();

		// The lots at auction, its event, and a sample owner (password "sample123") with two horses in the stable.
		void SeedAuction()
		{
			AuctionLots = new List<Horse>
			{
				Horse.Plain("Morning Star", "M", 3, 1, 1200, 1600, "1", "Star Dancer", "Dawn Light"),
				Horse.Plain("River Song", "F", 3, 4, 1400, 2000, "2", "Blue River", "Song Bird"),
				Horse.Plain("Thunder Road", "M", 4, 7, 1600, 2400, "3", "Storm King", "Open Road"),
				Horse.Plain("Silver Wind", "F", 2, 10, 1000, 1400, "1", "Cold Wind", "Silver Lady"),
				Horse.Plain("Red Comet", "M", 4, 2, 1200, 1800, "4", "Fire Comet", "Red Rose"),
				Horse.Plain("Lucky Clover", "F", 3, 5, 1600, 2200, "2", "Green Field", "Lucky Lady"),
			};
			Auction = new AuctionEvent
			{
				Start = PubF.DateToStr(DateTime.Now.Date.AddDays(-1)),
				End = PubF.DateToStr(DateTime.Now.Date.AddDays(30)),
				GiftList = "5~2~20~10~50~30",
				Horse = Horse.Plain("Golden Gavel", "F", 5, 14, 1400, 2400, "2", "Gold Rush", "Auction Queen"),
			};
			User s = NewOwner(new User { Name = "Sample Owner", PWD = "SAMPLEPWD1", Password = "sample123", Lang = 2, GirlNo = 2, Region = 1, G1 = 3 });
			foreach (Horse h in new[] { Horse.Plain("First Light", "M", 4, 3, 1200, 2000, "2", "Star Dancer", "Dawn Light"), Horse.Plain("Night Runner", "F", 3, 6, 1400, 2400, "3", "Storm King", "Dark Sky") })
				AddHorse(h, s.ID, Place.Stable);
		}
	}

	public partial class User
	{
		public long AuctionPoint;
		public int AuctionGift;
		public string LastBidDate = "";
	}

	public partial class Horse
	{
		public Horse Copy() => (Horse)MemberwiseClone();

		// BUYHORSE: the 16 fields that NetProcessF.AddHorseToRanchList reads.
		public List<object> BuyRecord() => new List<object> { ID, HHCNo, Grade, GradePer, Reply.U(Name), HR, Hair, Sex, MinDistance, MaxDistance, RunningMethod, Reply.U(Father), Reply.U(Mother), Born, NoofMonth, NotTransfer };
	}
}
