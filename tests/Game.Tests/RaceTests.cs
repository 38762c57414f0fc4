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
		static State Server => GameServer.Server.Current.State;
		internal static User Sample => Server.Users[0];
		internal static Horse FirstLight => Server.Horses.Find(h => h.Owner == Sample.ID);

		internal static void Box(Runner r)
		{
			r.Frames(40);
			r.Click(1180, 675);
		}

		internal static bool Shows(Runner r, string message) => Play.Until(r, () => MsgBoxF.gShowMsgBox && MsgBoxF.gMessage == message);

		internal static T Screen<T>(Runner r) where T : MonoBehaviour => GameObject.Find(r.Scene).GetComponent<T>();

		internal static void Press(Runner r, Rect b)
		{
			r.Click(b.x + b.width / 2, b.y + b.height / 2);
			r.Frames(2);
		}

		// The sample owner returning to the stable, after before has set up the server.
		internal static Runner LogIn(Action<User> before = null) => LoginTests.LogIn(before);

		// The race back races before the one open now: block count and race number.
		internal static (long, int) RaceBefore(int back)
		{
			long v = User.RaceSlot(DateTime.Now) - back - 1;
			return (v / RaceF.gNoofRaceList, (int)(v % RaceF.gNoofRaceList) + 1);
		}

		// From the stable to the race list, then to the card of a race of this or last season (its row scrolled to the top, as far as the list goes), or of the race now.
		internal static void OpenCard(Runner r, long count = 0, int racNo = 0)
		{
			RaceListF.gSelectTimeTable = 1;
			RaceListF.gCurSelectRaceNo = RaceListF.gLastSelectRaceNo = racNo;
			r.Click(1220, 150);
			Assert.True(Play.Until(r, () => r.Scene == "RaceList"));
			r.Frames(5);
			if (racNo > 0)
				r.Click(count == RaceF.gRAICount ? 585 : 925, 105);
			r.Frames(2);
			r.Click(1000, 230 + 60 * Math.Max(0, racNo - 63));
			Assert.True(Play.Until(r, () => r.Scene == "RaceCard"));
			r.Frames(5);
		}

		[Fact]
		public void HorseIsEnteredFromTheTimetableWithAJockey()
		{
			Runner r = LogIn(u => (FirstLight.Point, FirstLight.MinDistance, FirstLight.MaxDistance) = (200, 1000, 2400));
			long credits = PubF.gCredits;
			r.Click(1220, 150);
			Assert.True(Play.Until(r, () => r.Scene == "RaceList"));
			r.Frames(5);
			Press(r, Host.Drawn.First(d => d.Text == TxtF.Race_RegisterMessage[15]).Rect);
			RaceListF list = Screen<RaceListF>(r);
			Press(r, list.ButRegisterRaceConfirm);
			Assert.True(SelectJockeyF.gShowSelectJockey);
			int card = Enumerable.Range(1, 4).First(i => JockeyF.gJOCGrade[(int)SelectJockeyF.gJockeyList[i]] != 6);
			int jockey = (int)SelectJockeyF.gJockeyList[card];
			Press(r, SelectJockeyF.ButSelectJockey[card]);
			Assert.True(Shows(r, TxtF.getMsg("Register_Success", "First Light", JockeyF.gJOCName[jockey])));
			Assert.Equal((RaceListF.gSelectRacCount, RaceListF.gSelectRacNo, jockey), (FirstLight.RegisterRaceCount, FirstLight.RegisterRaceNo, FirstLight.RegisterJOC_ID));
			Assert.Equal((float)RaceListF.gSelectRacNo, PubF.ObjVal(PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo]));
			Assert.Equal(credits - RaceF.gRaceRegisterCredits[1, RaceListF.gSelectRacNo], PubF.gCredits);
			Assert.Equal(Sample.Credits, PubF.gCredits);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void EntryWithTooFewCreditsOnTheServerIsRefusedWithTheBalance()
		{
			Runner r = LogIn(u => (FirstLight.Point, FirstLight.MinDistance, FirstLight.MaxDistance) = (200, 1000, 2400));
			r.Click(1220, 150);
			Assert.True(Play.Until(r, () => r.Scene == "RaceList"));
			r.Frames(5);
			Press(r, Host.Drawn.First(d => d.Text == TxtF.Race_RegisterMessage[15]).Rect);
			Press(r, Screen<RaceListF>(r).ButRegisterRaceConfirm);
			Sample.Credits = 3;
			Press(r, SelectJockeyF.ButSelectJockey[Enumerable.Range(1, 4).First(i => JockeyF.gJOCGrade[(int)SelectJockeyF.gJockeyList[i]] != 6)]);
			Assert.True(Shows(r, TxtF.getMsg("User_NoCredits", "3")));
			Assert.Equal(3, PubF.gCredits);
			Assert.Equal(0, FirstLight.RegisterRaceNo);
		}

		[Fact]
		public void StartedRaceRunsFromTheServersSeedToTheLineAndTheResultShowsItsOrder()
		{
			(long count, int racNo) = RaceBefore(2);
			Runner r = LogIn();
			OpenCard(r, count, racNo);
			Assert.Equal((count, racNo), (RaceCardF.gRaceCardCount, RaceCardF.gRaceCardRacNo));
			Assert.Equal(RaceF.gRaceNoofRacingHorse[1, racNo], RunV.gNoofRacingHorse);
			Assert.False(RaceF.CheckRacingStart());
			Press(r, Screen<RaceCardF>(r).ButRaceRun);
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
			Runner r = LogIn(u => (FirstLight.RegisterRaceCount, FirstLight.RegisterRaceNo, FirstLight.RegisterJOC_ID) = (count, racNo, 3));
			Assert.True(Shows(r, TxtF.getMsg("RacingResult_ReturnHorse", "First Light")));
			Box(r);
			Assert.True(Play.Until(r, () => MainScrF.gMainScreen == 4));
			Starter x = Server.Races.Find(o => o.Count == count && o.RacNo == racNo).Runners.Find(o => o.HorseID == FirstLight.ID);
			Assert.Equal(x.Result, MainScrF.gResult_RunNo);
			long prize = x.Result == 1 ? RaceF.gRaceFirstCredits[1, racNo] : x.Result == 2 ? RaceF.gRaceSecondCredits[1, racNo] : x.Result == 3 ? RaceF.gRaceThirdCredits[1, racNo] : 0;
			Assert.Equal(prize, MainScrF.gResult_WinCredits);
			Assert.Equal(Sample.Credits, PubF.gCredits);
			Assert.Equal((0, 1), (FirstLight.RegisterRaceNo, FirstLight.Cups.Count));
			Assert.Equal(0f, PubF.ObjVal(PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo]));
			r.Frames(5);
			Assert.True(Play.Drew(RaceF.gRaceDesc[1, racNo]));
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void WorldRaceEntryRunsTheHorseAgainstTheServersHorses()
		{
			Runner r = LogIn();
			MainScrF main = Screen<MainScrF>(r);
			r.Click(750, 680);
			r.Frames(2);
			Assert.Equal(15, MainScrF.gMainScreen);
			Press(r, main.ButWorldRace);
			Assert.True(Play.Until(r, () => MainScrF.gMainScreen == 16));
			int racNo = (int)RaceF.gRAW_No[1];
			Assert.Equal(RaceF.gRaceDistance[1, racNo], RaceF.gRAW_Distance[1]);
			r.Frames(2);
			Press(r, main.ButRegisterWorldRaceConfirm);
			Assert.True(SelectJockeyF.gShowSelectJockey);
			Press(r, SelectJockeyF.ButSelectJockey[Enumerable.Range(1, 4).First(i => JockeyF.gJOCGrade[(int)SelectJockeyF.gJockeyList[i]] != 6)]);
			Assert.True(Play.Until(r, () => r.Scene == "RaceCard"));
			Assert.Equal(2, RaceCardF.gRaceCardRaceType);
			Assert.Equal(RaceF.gRaceNoofRacingHorse[1, racNo], RunV.gNoofRacingHorse);
			int mine = Enumerable.Range(1, RunV.gNoofRacingHorse).Single(i => RaceF.gRAC_USR_ID[i] == Sample.ID);
			Assert.Equal("First Light", RaceF.gRAC_HOR_Name[mine]);
			Assert.Equal(RaceF.gRAC_Result[mine], MainScrF.gResult_RunNo);
			Assert.Equal(1, FirstLight.First + FirstLight.Second + FirstLight.Third + FirstLight.Fourth + FirstLight.Lost);
			Assert.Equal(Sample.Credits, PubF.gCredits);
			Assert.True(RaceF.CheckRacingStart());
			r.Frames(5);
			Press(r, Screen<RaceCardF>(r).ButRaceRun);
			Assert.True(Play.Until(r, () => r.Scene.StartsWith("PlayGround_", StringComparison.Ordinal)));
			for (int i = 0; i < 6000 && r.Scene != "RaceResult"; i++)
				r.Frame();
			Assert.Equal(mine, RunV.gRacRunAIWinner[MainScrF.gResult_RunNo]);
			r.Frames(5);
			r.Click(1220, 50);
			Assert.True(Play.Until(r, () => r.Scene == "MainScr" && MainScrF.gMainScreen == 4));
			r.Frames(5);
			Assert.True(Play.Drew(RaceF.gRAW_Desc[1] as string));
			Assert.Empty(r.Errors);
		}
	}
}
