/*
 * Drives the client through entering a horse, opening race cards, running a race to its result and
 * a horse's return, clicking as a player would, then checks client globals and drawn items against
 * the server's records. RaceBefore turns a distance back in the timetable into a block count and
 * race number. OpenCard uses those values to reach that race's card. ToJockeys sets up the sample
 * horse and stops at the jockey choice, and the entry tests continue from that point.
 */
using System;
using System.Linq;
using GameServer;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Entering, the race card, the run to the line and the results, clicked as a player does, against the server stand-in.
	public class RaceTests
	{
		static State Server => Play.State;
		/// <summary>
		/// The sample owner's first stable horse on the server, which several tests change and
		/// check.
		/// </summary>
		internal static Horse FirstLight => Server.HorsesOf(Play.Sample.ID, Place.Stable)[0];

		internal static void Press(Runner r, Rect b)
		{
			Play.Click(r, b);
			r.Frames(2);
		}

		// The race back races before the one open now: block count and race number.
		internal static (long, int) RaceBefore(int back)
		{
			// One more than back is subtracted to skip the race open now. Division and remainder
			// then give the block and a 1-based race number: with 10 races a block and slot 25,
			// back 2 gives 22, block 2 and race 3.
			long v = User.RaceSlot(DateTime.Now) - back - 1;
			return (v / RaceF.gNoofRaceList, (int)(v % RaceF.gNoofRaceList) + 1);
		}

		// From the stable to the race list, then to the card of a race of this or last season (its row scrolled to the top, as far as the list goes), or of the race now.
		internal static void OpenCard(Runner r, long count = 0, int racNo = 0)
		{
			// Both selections are set before the list opens, so the list opens on this race.
			RaceListF.gCurSelectRaceNo = RaceListF.gLastSelectRaceNo = racNo;
			r.Click(1220, 150);
			Assert.True(Play.Until(r, () => r.Scene == "RaceList"));
			r.Frames(5);
			// The block picks the tab: the current gRAICount counts as this season and any other
			// block as last season.
			if (racNo > 0)
				r.Click(count == RaceF.gRAICount ? 585 : 925, 105);
			r.Frames(2);
			// The list scrolls no further than race 63 at the top, so each later race sits 60
			// pixels lower: race 65 is at 350, and races up to 63, or 0, are at 230.
			r.Click(1000, 230 + 60 * Math.Max(0, racNo - 63));
			Assert.True(Play.Until(r, () => r.Scene == "RaceCard"));
			r.Frames(5);
		}

		// The sample owner logged in with First Light fit for most races, then from the stable to the timetable's first race
		// open to entries and the jockeys offered for it.
		static Runner ToJockeys()
		{
			Play.ClearOfRaceStart();
			Runner r = Play.Start();
			(FirstLight.Point, FirstLight.MinDistance, FirstLight.MaxDistance) = (200, 1000, 2400);
			// Points and distances were set on the server before this login, so the client loads a
			// horse that most races accept.
			Play.LogIn(r, Play.Sample);
			r.Click(1220, 150);
			Assert.True(Play.Until(r, () => r.Scene == "RaceList"));
			r.Frames(5);
			Press(r, Host.Drawn.First(d => d.Text == TxtF.Race_RegisterMessage[15]).Rect);
			Press(r, Play.Screen<RaceListF>().ButRegisterRaceConfirm);
			Assert.True(SelectJockeyF.gShowSelectJockey);
			return r;
		}

		// The first jockey card offered whose jockey is not of grade 6.
		static int Card() => Enumerable.Range(1, 4).First(i => JockeyF.gJOCGrade[(int)SelectJockeyF.gJockeyList[i]] != 6);

		[Fact]
		public void HorseIsEnteredFromTheTimetableWithAJockey()
		{
			Runner r = ToJockeys();
			// The race's six jockeys, drawn for its card, are six different jockeys.
			Assert.Equal(6, Enumerable.Range(1, 6).Select(i => (int)SelectJockeyF.gJockeyList[i]).Distinct().Count());
			long credits = PubF.gCredits;
			int card = Card();
			int jockey = (int)SelectJockeyF.gJockeyList[card];
			Press(r, SelectJockeyF.ButSelectJockey[card]);
			Assert.True(Play.Shows(r, TxtF.getMsg("Register_Success", "First Light", JockeyF.gJOCName[jockey])));
			// The server stores the selected race and jockey on the horse, and the client marks
			// the selected horse with that race number.
			Assert.Equal((RaceListF.gSelectRacCount, RaceListF.gSelectRacNo, jockey), (FirstLight.RegisterRaceCount, FirstLight.RegisterRaceNo, FirstLight.RegisterJOC_ID));
			Assert.Equal((float)RaceListF.gSelectRacNo, PubF.ObjVal(PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo]));
			// The fee from row 1 of the table is taken once, and the client's balance then equals
			// the server's.
			Assert.Equal(credits - RaceF.gRaceRegisterCredits[1, RaceListF.gSelectRacNo], PubF.gCredits);
			Assert.Equal(Play.Sample.Credits, PubF.gCredits);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void EntryWithTooFewCreditsOnTheServerIsRefusedWithTheBalance()
		{
			Runner r = ToJockeys();
			// Credits drop on the server only after the client has loaded its balance, so the
			// entry is still sent. The refusal carries 3, the client takes that balance and the
			// horse stays unentered.
			Play.Sample.Credits = 3;
			Press(r, SelectJockeyF.ButSelectJockey[Card()]);
			Assert.True(Play.Shows(r, TxtF.getMsg("User_NoCredits", "3")));
			Assert.Equal(3, PubF.gCredits);
			Assert.Equal(0, FirstLight.RegisterRaceNo);
		}

		[Fact]
		public void StartedRaceRunsFromTheServersSeedToTheLineAndTheResultShowsItsOrder()
		{
			(long count, int racNo) = RaceBefore(2);
			Runner r = Play.Start();
			Play.LogIn(r, Play.Sample);
			OpenCard(r, count, racNo);
			Assert.Equal((count, racNo), (RaceCardF.gRaceCardCount, RaceCardF.gRaceCardRacNo));
			Assert.Equal(RaceF.gRaceNoofRacingHorse[1, racNo], RunV.gNoofRacingHorse);
			// A race two back has already started, so its card is a past race and the run uses the
			// server's seed.
			Assert.False(RaceF.CheckRacingStart());
			Press(r, Play.Screen<RaceCardF>().ButRaceRun);
			Assert.True(Play.Until(r, () => r.Scene.StartsWith("PlayGround_", StringComparison.Ordinal)));
			Race race = Server.Races.Find(o => o.Count == count && o.RacNo == racNo);
			Assert.True(PubF.gRndServerSeed.Length >= 100);
			Assert.Equal(race.Seed, PubF.gRndServerSeed);
			for (int i = 0; i < 6000 && r.Scene != "RaceResult"; i++)
				r.Frame();
			Assert.Equal("RaceResult", r.Scene);
			r.Frames(5);
			for (int p = 1; p <= RunV.gNoofRacingHorse; p++)
			{
				Starter x = race.Runners.Find(o => o.Result == p);
				Assert.Equal(x.No, RunV.gRacRunAIWinner[p]);
				Assert.True(RunV.gRacRunTime[x.No] > 0);
				Assert.True(p > 8 || Play.Drew(RaceF.gRAC_HOR_Name[x.No]));
			}
			// The winner's row: its name, then its time in digit textures (e.g. 1:51.25).
			float row = Host.Drawn.First(d => d.Text == RaceF.gRAC_HOR_Name[RunV.gRacRunAIWinner[1]]).Rect.y;
			string time = string.Concat(Host.Drawn.Where(d => Math.Abs(d.Rect.y - row) < 2 && d.Rect.x > 840 && d.Text.StartsWith("PT_top_bar_no_", StringComparison.Ordinal)).Select(d => d.Text.Substring(14) switch { "colon" => ":", "full_stop" => ".", string c => c }));
			Assert.Equal(RunF.DispRacTime(RunV.gRacRunTime[RunV.gRacRunAIWinner[1]], 2), time);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void HorseBackFromItsRaceShowsItsPlaceAndPrizeOnTheStable()
		{
			(long count, int racNo) = RaceBefore(2);
			Runner r = Play.Start();
			(FirstLight.RegisterRaceCount, FirstLight.RegisterRaceNo, FirstLight.RegisterJOC_ID) = (count, racNo, 3);
			Play.Sample.SpecialPoint = 40;
			Play.LogIn(r, Play.Sample);
			Assert.True(Play.Shows(r, TxtF.getMsg("RacingResult_ReturnHorse", "First Light")));
			Play.Box(r);
			Assert.True(Play.Until(r, () => MainScrF.gMainScreen == 4));
			Starter x = Server.Races.Find(o => o.Count == count && o.RacNo == racNo).Runners.Find(o => o.HorseID == FirstLight.ID);
			Assert.Equal(x.Result, MainScrF.gResult_RunNo);
			// The prize depends on place, from row 1 of the tables: first, second or third, and 0
			// for any lower place.
			long prize = x.Result == 1 ? RaceF.gRaceFirstCredits[1, racNo] : x.Result == 2 ? RaceF.gRaceSecondCredits[1, racNo] : x.Result == 3 ? RaceF.gRaceThirdCredits[1, racNo] : 0;
			Assert.Equal(prize, MainScrF.gResult_WinCredits);
			Assert.Equal((Play.Sample.Credits, 40), (PubF.gCredits, PubF.gSpecialPoint));
			Assert.Equal((0, 1), (FirstLight.RegisterRaceNo, FirstLight.Cups.Count));
			Assert.Equal(0f, PubF.ObjVal(PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo]));
			r.Frames(5);
			Assert.True(Play.Drew(RaceF.gRaceDesc[1, racNo]));
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void WorldRaceEntryRunsTheHorseAgainstTheServersHorses()
		{
			Runner r = Play.Start();
			Play.LogIn(r, Play.Sample);
			MainScrF main = Play.Screen<MainScrF>();
			r.Click(750, 680);
			r.Frames(2);
			// The click opens main screen 15, and its world race button leads to screen 16 with
			// the race on offer.
			Assert.Equal(15, MainScrF.gMainScreen);
			Press(r, main.ButWorldRace);
			Assert.True(Play.Until(r, () => MainScrF.gMainScreen == 16));
			int racNo = (int)RaceF.gRAW_No[1];
			Assert.Equal(RaceF.gRaceDistance[1, racNo], RaceF.gRAW_Distance[1]);
			r.Frames(2);
			Press(r, main.ButRegisterWorldRaceConfirm);
			Assert.True(SelectJockeyF.gShowSelectJockey);
			Press(r, SelectJockeyF.ButSelectJockey[Card()]);
			Assert.True(Play.Until(r, () => r.Scene == "RaceCard"));
			Assert.Equal(2, RaceCardF.gRaceCardRaceType);
			Assert.Equal(RaceF.gRaceNoofRacingHorse[1, racNo], RunV.gNoofRacingHorse);
			int mine = Enumerable.Range(1, RunV.gNoofRacingHorse).Single(i => RaceF.gRAC_USR_ID[i] == Play.Sample.ID);
			Assert.Equal("First Light", RaceF.gRAC_HOR_Name[mine]);
			Assert.Equal(RaceF.gRAC_Result[mine], MainScrF.gResult_RunNo);
			// Right after entry the horse already counts exactly one outcome, and the card opens
			// with the race decided: its place matches gResult_RunNo and CheckRacingStart is true.
			Assert.Equal(1, FirstLight.First + FirstLight.Second + FirstLight.Third + FirstLight.Fourth + FirstLight.Lost);
			Assert.Equal(Play.Sample.Credits, PubF.gCredits);
			Assert.True(RaceF.CheckRacingStart());
			r.Frames(5);
			Press(r, Play.Screen<RaceCardF>().ButRaceRun);
			Assert.True(Play.Until(r, () => r.Scene.StartsWith("PlayGround_", StringComparison.Ordinal)));
			for (int i = 0; i < 6000 && r.Scene != "RaceResult"; i++)
				r.Frame();
			Assert.Equal(mine, RunV.gRacRunAIWinner[MainScrF.gResult_RunNo]);
			r.Frames(5);
			// Leaving the result screen returns to main screen 4, which shows the world race's
			// description.
			r.Click(1220, 50);
			Assert.True(Play.Until(r, () => r.Scene == "MainScr" && MainScrF.gMainScreen == 4));
			r.Frames(5);
			Assert.True(Play.Drew(RaceF.gRAW_Desc[1] as string));
			Assert.Empty(r.Errors);
		}
	}
}
