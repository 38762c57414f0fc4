// Stand-in of the game server: the breeding farm (C03 list, C04 breeding, B14 retire, B15 and U10 readiness).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	// On the farm Born tells a horse's use: 1 a mare, 2 a stallion, 0 a recovery horse; BornFlag is its readiness (100 = can breed),
	// Recover how many times it was bred.
	public partial class Server
	{
		// BORNREC: the 34 fields of a farm horse (NetProcessF.ChangeBornHorseInfo).
		static IEnumerable<object> BornRec(Horse h) => Reply.Flat(h.ID, Reply.U(h.Name), h.Age, h.Sex, h.BornFlag, h.MinDistance, h.MaxDistance, h.RunningMethod,
			h.Stats(), h.HR, h.Hair, h.HHCNo, h.ID, h.Grade, h.GradePer, h.INT, h.G1, h.G2, h.G3, h.SpecialList, h.Born, h.BreedPoint, h.Recover);

		// The whole farm list: count · count × BORNREC.
		List<object> Farm(User u)
		{
			List<Horse> farm = State.HorsesOf(u.ID, Place.Breeding);
			return new List<object>(new object[] { farm.Count }.Concat(farm.SelectMany(BornRec)));
		}

		// C03: one page of the farm. Fields: 4 UID, 6 PWD, 8 last record number sent, 9 size hint. Rows: BORNREC.
		string C03(Request q)
		{
			User u = Owner(q, 4, 6, 7, out string refusal);
			return u == null ? refusal : HorsePage(State.HorsesOf(u.ID, Place.Breeding), q.Num(8), q.Num(9), BornRec);
		}

		// C04: breeds a stallion and a mare of the farm at full readiness; the named foal waits at the ranch as a new
		// horse, with the parents' average abilities and the sire's bloodline, and the parents' readiness is used up.
		// Fields: 5 UID, 6 PWD, 8 sire, 9 dam, 10 name. Refusals: E 1 · stable horses · places (full), E 2 (a parent not ready).
		// Reply: new horses · farm horses · the farm list.
		string C04(Request q)
		{
			User u = Owner(q, 5, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			Horse f = State.HorseOf(u, q.Num(8), Place.Breeding), m = State.HorseOf(u, q.Num(9), Place.Breeding);
			if (f == null || m == null || f.Born != 2 || m.Born != 1)
				return Reply.Status("R2");
			int stable = State.HorsesOf(u.ID, Place.Stable).Count;
			if (stable >= u.MaxHorse)
				return Reply.Err(1, stable, u.MaxHorse);
			if (f.BornFlag < 100 || m.BornFlag < 100)
				return Reply.Err(2);
			Func<Func<Horse, int>, int> avg = a => (a(f) + a(m)) / 2;
			Horse foal = State.AddHorse(new Horse
			{
				New = true, Name = q.Text(10),
				Father = f.Name, Mother = m.Name, FatherID = f.ID, MotherID = m.ID, Line = f.Line, Grade = 1, RunningMethod = f.RunningMethod, HR = m.HR, Hair = f.Hair,
				MinDistance = avg(h => h.MinDistance), MaxDistance = avg(h => h.MaxDistance), MaxSpeed = avg(h => h.MaxSpeed), MinSpeed = avg(h => h.MinSpeed),
				SpeedPer = avg(h => h.SpeedPer), Power = avg(h => h.Power), Green = avg(h => h.Green), Dirt = avg(h => h.Dirt), Rain = avg(h => h.Rain),
				Starting = avg(h => h.Starting), Control = avg(h => h.Control), TurnRound = avg(h => h.TurnRound), Heart = avg(h => h.Heart),
				Clockwise = avg(h => h.Clockwise), CounterClock = avg(h => h.CounterClock), Oblique = avg(h => h.Oblique),
			}, u.ID, Place.Ranch);
			foal.Sex = State.NextID % 2 == 0 ? "M" : "F";
			foreach (Horse p in new[] { f, m })
			{
				p.BornFlag = 0;
				p.Recover++;
			}
			u.NewHorse++;
			return Reply.Ok(u.NewHorse, State.HorsesOf(u.ID, Place.Breeding).Count, Farm(u));
		}

		// B14: retires a farm horse. Fields: 5 UID, 6 PWD, 8 horse. Reply: farm horses · the farm list.
		string B14(Request q)
		{
			Horse h = OwnHorse(q, 8, Place.Breeding, out User u, out string refusal);
			if (h == null)
				return refusal;
			h.Place = Place.Retired;
			return Reply.Ok(State.HorsesOf(u.ID, Place.Breeding).Count, Farm(u));
		}

		// B15: raises a horse's readiness with recovery horses of the farm (Born 0), which are used up, for gRecoverHorseCoin.
		// Each adds what BreedF.getAddBornFlag gives for its wins, up to 100.
		// Fields: 5 UID, 6 PWD, 8 horse, 9 count, then the recovery horses. Refusal: E 1 · coins. Reply: coins · farm horses · the farm list.
		string B15(Request q)
		{
			User u = Owner(q, 5, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			Horse h = State.HorseOf(u, q.Num(8), Place.Breeding);
			List<Horse> used = Enumerable.Range(10, (int)q.Num(9)).Select(i => State.HorseOf(u, q.Num(i), Place.Breeding)).ToList();
			if (h == null || h.Born == 0 || used.Count == 0 || used.Exists(x => x == null || x.Born != 0))
				return Reply.Status("R2");
			if (u.Coin < PubF.gRecoverHorseCoin)
				return Reply.Err(1, u.Coin);
			u.Spend(State, PubF.gRecoverHorseCoin);
			BreedF rule = new BreedF();
			foreach (Horse x in used)
			{
				h.BornFlag = Math.Min(100, h.BornFlag + rule.getAddBornFlag(x.INT, x.G1, x.SpecialList, "", "", ""));
				x.Place = Place.Retired;
			}
			return Reply.Ok(u.Coin, State.HorsesOf(u.ID, Place.Breeding).Count, Farm(u));
		}

		// U10: brings a farm horse's readiness to 100 for one coin a missing point. Fields: 5 UID, 6 PWD, 8 horse.
		// Refusal: E 1 · coins. Reply: coins.
		string U10(Request q)
		{
			Horse h = OwnHorse(q, 8, Place.Breeding, out User u, out string refusal);
			if (h == null)
				return refusal;
			if (u.Coin < 100 - h.BornFlag)
				return Reply.Err(1, u.Coin);
			u.Spend(State, 100 - h.BornFlag);
			h.BornFlag = 100;
			return Reply.Ok(u.Coin);
		}
	}
}
