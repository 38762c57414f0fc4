// Stand-in of the game server: the ranch (C01 C02 lists, B03 B04 B09 B11 B12 B13 B16 changes, H04 stable space).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	// HHCNo is a horse's pedigree number (its ID for a horse made by a request); FatherID/MotherID link the parents kept in
	// Horses (ancestors that are no one's horse have Owner 0), Line is its bloodline in State.Lines; OnBid 1 a horse at auction.
	public partial class Horse
	{
		public int Recover, BreedPoint, INT, G2, G3, CoinChampCount, TransferHorse, OnBid, Line;
		public string SpecialList = "";
		public long FatherID, MotherID;
		public bool New;
	}

	public class Bloodline
	{
		public int ID, Root;
		public string Name = "";
	}

	public partial class State
	{
		public List<Bloodline> Lines = new List<Bloodline>();

		// The bloodlines that pedigrees name, and a sample breeder (password "breeder123", 300 diamonds): four horses in the stable, a young
		// stallion and two horses of known pedigree on the ranch, a stallion and a mare ready to breed and a recovery horse on the farm.
		void SeedRanch()
		{
			foreach (string name in new[] { "Northern Star", "Royal Wind", "Golden Hoof" })
				Lines.Add(new Bloodline { ID = Lines.Count + 1, Root = Lines.Count + 1, Name = name });
			User b = NewOwner(new User { Name = "Sample Breeder", PWD = "SAMPLEPWD2", Password = "breeder123", Lang = 2, GirlNo = 1, Region = 1 });
			b.Coin = 300;
			Horse old = Sample(0, Place.Retired, "Northern Star", "M", 0, 1, "Polar Light", "Snow Queen");
			Horse sire = Sample(0, Place.Retired, "Star Dancer", "M", 0, 1, old.Name, "Dance Hall", old.ID);
			Horse dam = Sample(0, Place.Retired, "Dawn Light", "F", 0, 2, "Royal Wind", "First Dawn");
			foreach (string name in new[] { "Field Day", "Good Hope", "Quiet Lane", "Red Sky" })
				Sample(b.ID, Place.Stable, name, "M", 0, 3, "Golden Hoof", "Hay Field");
			Sample(b.ID, Place.Ranch, "Storm Son", "M", 2, 1, sire.Name, dam.Name, sire.ID, dam.ID);
			Sample(b.ID, Place.Ranch, "Sun Dancer", "F", 1, 1, sire.Name, dam.Name, sire.ID, dam.ID);
			Sample(b.ID, Place.Ranch, "Blue Note", "F", 0, 2, "Royal Wind", "Blue Bell");
			Sample(b.ID, Place.Breeding, "Proud Star", "M", 2, 1, sire.Name, "Evening Song", sire.ID).BornFlag = 100;
			Sample(b.ID, Place.Breeding, "Lady Dawn", "F", 1, 2, "Royal Wind", dam.Name, 0, dam.ID).BornFlag = 100;
			Sample(b.ID, Place.Breeding, "Old Champion", "M", 0, 3, "Golden Hoof", "Gold Mine").G1 = 3;
		}

		Horse Sample(long owner, Place place, string name, string sex, int born, int line, string father, string mother, long fatherID = 0, long motherID = 0)
		{
			Horse h = AddHorse(Horse.Plain(name, sex, 3, 1 + (int)(NextID % 10), 1200, 2000, "2", father, mother), owner, place);
			(h.Born, h.Line, h.FatherID, h.MotherID, h.NoofMonth) = (born, line, fatherID, motherID, 24);
			return h;
		}
	}

	public partial class Server
	{
		public const int StableSpaceCap = 20;

		// RANCHREC: the 19 fields a ranch row holds (C01, C02).
		static IEnumerable<object> RanchRec(Horse h) => new object[] { h.ID, h.HHCNo, Reply.U(h.Name), h.Grade, h.GradePer, h.Sex, h.MinDistance, h.MaxDistance,
			h.RunningMethod, Reply.U(h.Father), Reply.U(h.Mother), h.Born, h.NoofMonth, h.CoinChampCount, h.HR, h.Hair, h.NotTransfer, h.TransferHorse, h.OnBid };

		// One page of a list of horses from the last record number sent (0 = first page), as many rows as the size hint holds
		// (200 characters a row): horses (those of the list unless given) · rows · next last number (0 = no more) · the rows.
		static string HorsePage(List<Horse> all, long from, long hint, Func<Horse, IEnumerable<object>> row, int? horses = null)
		{
			List<Horse> page = all.Skip((int)from).Take(Math.Max(1, (int)hint / 200)).ToList();
			return Reply.Ok(horses ?? all.Count, page.Count, from + page.Count < all.Count ? from + page.Count : 0, page.SelectMany(row).ToList());
		}

		// C01A: one page of the ranch, but for the horses still new (C02A lists those, the client adds them to this list).
		// Fields: 4 UID, 7 PWD, 9 last record number sent, 10 size hint. Rows: RANCHREC.
		string C01A(Request q)
		{
			User u = Owner(q, 4, 7, 8, out string refusal);
			if (u == null)
				return refusal;
			List<Horse> ranch = State.HorsesOf(u.ID, Place.Ranch);
			return HorsePage(ranch.FindAll(h => !h.New), q.Num(9), q.Num(10), RanchRec, ranch.Count);
		}

		// C02A: the horses new at the ranch (foals, transfers, event horses), which stop being new. Fields: 4 UID, 6 PWD.
		// Reply: ranch horses · daily event 19 · rows · rows × RANCHREC.
		string C02A(Request q)
		{
			User u = Owner(q, 4, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			List<Horse> fresh = State.HorsesOf(u.ID, Place.Ranch).FindAll(h => h.New);
			fresh.ForEach(h => h.New = false);
			u.NewHorse = 0;
			return Reply.Ok(State.HorsesOf(u.ID, Place.Ranch).Count, u.Daily[19], fresh.Count, fresh.SelectMany(RanchRec).ToList());
		}

		// B03: gives a ranch horse to another user for the transfer fee. Fields: 5 UID, 6 PWD, 8 horse, 9 user ID.
		// Refusals: E 1 · credits (too few), E 2 (no such user).
		string B03(Request q)
		{
			Horse h = OwnHorse(q, 8, Place.Ranch, out User u, out string refusal);
			if (h == null)
				return refusal;
			User to = State.UserByID(q.Num(9));
			if (u.Credits < PubF.gTransferHorseCredits)
				return Reply.Err(1, u.Credits);
			if (to == null || to == u)
				return Reply.Err(2);
			u.Credits -= PubF.gTransferHorseCredits;
			h.Owner = to.ID;
			h.TransferHorse = 1;
			h.New = true;
			to.NewHorse++;
			return Reply.Ok(u.Credits, State.HorsesOf(u.ID, Place.Ranch).Count);
		}

		// B04: retires a ranch horse. Fields: 5 UID, 6 PWD, 8 horse. Reply: ranch horses.
		string B04(Request q)
		{
			Horse h = OwnHorse(q, 8, Place.Ranch, out User u, out string refusal);
			if (h == null)
				return refusal;
			if (h.OnBid == 1)
				return Reply.Status("R4");
			h.Place = Place.Retired;
			return Reply.Ok(State.HorsesOf(u.ID, Place.Ranch).Count);
		}

		// B09: combines up to five ranch horses into one for gCombineHorseCoin; each adds 20 grade
		// percent, and each full 100 is one grade more (at most 6). Fields: 5 UID, 6 PWD, 8 horse, 9-13 horses combined (0 = none).
		// Refusal: E 1 · coins. Reply: coins · ranch horses · grade · grade percent.
		string B09(Request q)
		{
			User u = Owner(q, 5, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			Horse to = State.HorseOf(u, q.Num(8), Place.Ranch);
			List<Horse> parts = Enumerable.Range(9, 5).Where(i => q.Num(i) != 0).Select(i => State.HorseOf(u, q.Num(i), Place.Ranch)).ToList();
			if (to == null || parts.Count == 0 || parts.Contains(null) || parts.Contains(to))
				return Reply.Status("R2");
			if (u.Coin < PubF.gCombineHorseCoin)
				return Reply.Err(1, u.Coin);
			u.Spend(State, PubF.gCombineHorseCoin);
			foreach (Horse p in parts)
			{
				p.Place = Place.Retired;
				to.GradePer += 20;
				if (to.GradePer >= 100 && to.Grade < 6)
				{
					to.Grade++;
					to.GradePer -= 100;
				}
			}
			if (to.Grade >= 6)
				to.GradePer = 0;
			return Reply.Ok(u.Coin, State.HorsesOf(u.ID, Place.Ranch).Count, to.Grade, to.GradePer);
		}

		// One more place bought for coins; more adds it and gives the places. Fields: 5 UID, 6 PWD. Refusal: E 1 · coins. Reply: coins · places.
		string MorePlaces(Request q, int coin, Func<User, int> more)
		{
			User u = Owner(q, 5, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			if (u.Coin < coin)
				return Reply.Err(1, u.Coin);
			u.Spend(State, coin);
			return Reply.Ok(u.Coin, more(u));
		}

		// B11: one more ranch place for gRanchAddSpaceCoin.
		string B11(Request q) => MorePlaces(q, PubF.gRanchAddSpaceCoin, u => ++u.MaxRanchHorse);

		// B16: RND VER LANG DEV UID PWD LC TRAN; one more place on the breeding farm for gRanchAddBornSpaceCoin coins.
		string B16(Request q) => MorePlaces(q, PubF.gRanchAddBornSpaceCoin, u => ++u.MaxBornHorse);

		// H04: more stable places; plan p costs gHorseAddSpace_Plan<p> and adds p places, up to 20.
		// Fields: 6 UID, 7 PWD, 9 plan. Refusals: E 1 · coins, E 2 · places · expiry race (at the cap). Reply: coins · places · expiry race.
		string H04(Request q)
		{
			User u = Owner(q, 6, 7, 8, out string refusal);
			if (u == null)
				return refusal;
			int plan = Math.Clamp((int)q.Num(9), 1, 3);
			int price = plan == 1 ? PubF.gHorseAddSpace_Plan1 : plan == 2 ? PubF.gHorseAddSpace_Plan2 : PubF.gHorseAddSpace_Plan3;
			if (u.MaxHorse >= StableSpaceCap)
				return Reply.Err(2, u.MaxHorse, 0);
			if (u.Coin < price)
				return Reply.Err(1, u.Coin);
			u.Spend(State, price);
			u.MaxHorse = Math.Min(StableSpaceCap, u.MaxHorse + plan);
			return Reply.Ok(u.Coin, u.MaxHorse, 0);
		}

		// B12: pedigrees. Fields: 5 UID, 6 PWD, 8/9 pedigree number/horse ID of one horse, 10/11 of a second (0 = none).
		// Reply: horses · each: the two numbers as asked, its bloodline · ability · breed point, then its 30 ancestors
		// (father's side first, each one followed by its own parents) as name · bloodline · ability · breed point;
		// then the bloodlines: count · count × {ID, name, root ID}. Refusal: E 1 (not found).
		string B12(Request q)
		{
			User u = Owner(q, 5, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			List<object> r = new List<object>();
			int count = 0;
			for (int i = 8; i <= 10; i += 2)
			{
				if (q.Num(i) == 0 && q.Num(i + 1) == 0)
					continue;
				Horse h = State.Horses.Find(x => q.Num(i) != 0 ? x.HHCNo == q.Num(i) : x.ID == q.Num(i + 1));
				if (h == null)
					return Reply.Err(1);
				r.AddRange(new object[] { q.Num(i), q.Num(i + 1), h.Line, Ability(h), h.BreedPoint });
				Ancestors(r, h.FatherID, h.Father, 1);
				Ancestors(r, h.MotherID, h.Mother, 1);
				count++;
			}
			r.Add(State.Lines.Count);
			foreach (Bloodline l in State.Lines)
				r.AddRange(new object[] { l.ID, Reply.U(l.Name), l.Root });
			return Reply.Ok(count, r);
		}

		// One ancestor and, up to the fourth generation, its parents; one known by name only has no line, ability or points.
		void Ancestors(List<object> r, long id, string name, int generation)
		{
			Horse h = id == 0 ? null : State.HorseByID(id);
			r.AddRange(h == null ? new object[] { Reply.U(name), 0, "", 0 } : new object[] { Reply.U(h.Name), h.Line, Ability(h), h.BreedPoint });
			if (generation < 4)
			{
				Ancestors(r, h?.FatherID ?? 0, h?.Father ?? "", generation + 1);
				Ancestors(r, h?.MotherID ?? 0, h?.Mother ?? "", generation + 1);
			}
		}

		// The twelve abilities, each followed by "~", in the order the pedigree screen reads them.
		static string Ability(Horse h) => string.Concat(new[] { h.SpeedPer, h.Power, h.Green, h.Dirt, h.Rain, h.Starting, h.Control, h.TurnRound, h.Heart, h.Oblique, h.Clockwise, h.CounterClock }.Select(v => v + "~"));

		// B13: sends a ranch horse to the breeding farm. Fields: 5 UID, 6 PWD, 8 horse. Reply: ranch horses · farm horses · BORNREC.
		string B13(Request q)
		{
			Horse h = OwnHorse(q, 8, Place.Ranch, out User u, out string refusal);
			if (h == null)
				return refusal;
			if (h.OnBid == 1)
				return Reply.Status("R4");
			h.Place = Place.Breeding;
			return Reply.Ok(State.HorsesOf(u.ID, Place.Ranch).Count, State.HorsesOf(u.ID, Place.Breeding).Count, BornRec(h).ToList());
		}
	}
}
