using System;
using System.Linq;
using GameServer;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The stable (MainScr): each job clicked on the screen's rects, against the server stand-in.
	public class StableTests
	{
		static State Server => GameServer.Server.Current.State;
		static MainScrF Screen => GameObject.Find("MainScr").GetComponent<MainScrF>();

		// A player with two horses in the stable, in the state the login path leaves the game.
		static Runner Stable(out User u, out Horse h)
		{
			Runner r = Play.Start();
			u = new User { ID = Server.NewID(), Name = "Tester", PWD = "pw", LoginCode = "lc", Credits = 1000, Coin = 100, MaxActionPoint = 20, MaxBornHorse = 1 };
			Server.Users.Add(u);
			for (int i = 0; i < 2; i++)
			{
				Horse x = new Horse { ID = Server.NewID(), Owner = u.ID, Name = "Horse" + i, Age = 110, Weight = 1000, BWeight1 = 980, BWeight2 = 1020, MinDistance = 1200, MaxDistance = 2000 };
				for (int k = 0; k < 12; k++)
				{
					x.Stat(k) = 40;
					x.Max[k] = 80;
				}
				Server.Horses.Add(x);
			}
			h = Server.Horses[0];
			PubF.gUserID = u.ID;
			PubF.gPWD = u.PWD;
			PubF.gLoginCode = u.LoginCode;
			PubF.gCredits = u.Credits;
			PubF.gCoin = u.Coin;
			PubF.gMaxActionPoint = u.MaxActionPoint;
			PubF.gNoofWeek = u.NoofWeek;
			PubF.gRestartTime = DateTime.Now.AddHours(1);
			PubF.gLang = 2;
			LangF.ChangeLang();
			NetProcessF.gServerIP = NetProcessF.gRecordIP = GameServer.Server.Current.Address;
			NetProcessF.gServerCurPort = NetProcessF.gTrainingCurPort = NetProcessF.gOtherCurPort = NetProcessF.gRanchCurPort = NetProcessF.gRecordCurPort = GameServer.Server.FirstPort;
			RaceF.getRaceList();
			RaceF.getCurRaceInfo();
			MainScrF.ClearHorseInfo();
			foreach (Horse x in Server.Horses)
			{
				PubF.gArr = PubF.getData2(string.Concat(x.Record().Select(o => PubF.CStr(o) + PubF.gSep)), PubF.gSep);
				NetProcessF.ChangeHorseInfo(0, true, 0);
				PubF.gHORTexture[PubF.gHORID.length - 1] = new Texture2D(128, 128);
			}
			MainScrF.gSelectHorseNo = 1;
			// No scrolling left over from an earlier test.
			ControlF.gMouseMovePrev = 0;
			MainScrF.gHorseDetailScrollPos = MainScrF.gHorseTrainingScrollPos = Vector2.zero;
			r.Load("MainScr");
			Assert.True(Play.Until(r, () => PubF.gEventRacCount != 0 && !NetProcessF.gNetProcessStart));
			r.Frames(2);
			return r;
		}

		static void Click(Runner r, Rect b) => r.Click(b.x + b.width / 2, b.y + b.height / 2);

		// Clicks, then lets the request it starts go and come back.
		static void Send(Runner r, Rect b)
		{
			Click(r, b);
			Assert.True(NetProcessF.gNetProcessStart);
			Assert.True(Play.Until(r, () => !NetProcessF.gNetProcessStart));
			r.Frames(2);
		}

		// The horse's detail, scrolled down to its buttons.
		static void Detail(Runner r)
		{
			Click(r, Screen.ButHorseDetail);
			r.Drag(700, 500, 700, 150);
		}

		[Fact]
		public void TrainingChangesTheHorseAndUsesAnActionPoint()
		{
			Runner r = Stable(out User u, out Horse h);
			Click(r, Screen.ButHorseTraining);
			Click(r, Screen.ButNewTrain_Train[3]);
			Send(r, Screen.ButNewTrain_Confirm);
			Assert.Equal(45f, PubF.gHORStarting[1]);
			Assert.Equal(20f, PubF.gHORAllowTrain[1]);
			Assert.Equal(45, h.Starting);
			Assert.Equal(19, PubF.getCurActionPoint());
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void FeedingChangesTheHorseForCredits()
		{
			Runner r = Stable(out User u, out Horse h);
			Click(r, Screen.ButHorseEat);
			Click(r, Screen.ButNewEat[1]);
			Send(r, Screen.ButNewEat_Confirm);
			Assert.Equal(1005f, PubF.gHORWeight[1]);
			Assert.Equal(990, PubF.gCredits);
			Assert.Equal(1, h.EatMonth);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void NextMonthAgesTheHorses()
		{
			Runner r = Stable(out User u, out Horse h);
			Send(r, Screen.ButNextMonth);
			Assert.Equal(2f, PubF.gNoofWeek);
			Assert.Equal(114f, PubF.gHORAge[1]);
			Assert.Equal(114, h.Age);
			Assert.Equal(18, PubF.getCurActionPoint());
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void TooFewActionPointsOpenTheRecoverBox()
		{
			Runner r = Stable(out User u, out Horse h);
			PubF.gActionCount = RaceF.gRAICount + 1;
			PubF.gActionRacNo = RaceF.gRAIRacNo;
			Click(r, Screen.ButNextMonth);
			Assert.True(RecoverAPF.gShowRecoverAP);
			Assert.False(NetProcessF.gNetProcessStart);
		}

		[Fact]
		public void RetiringTakesTheHorseOutOfTheStable()
		{
			Runner r = Stable(out User u, out Horse h);
			Detail(r);
			Click(r, Screen.ButHorseRetire);
			Send(r, MsgBoxF.ButYes);
			Assert.Equal(2, PubF.gHORID.length);
			Assert.Equal(Place.Retired, h.Place);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void TooFewCoinsForBreedingSpaceIsRefused()
		{
			Runner r = Stable(out User u, out Horse h);
			PubF.gHORG1[1] = 1;
			PubF.gBornHorse = PubF.gMaxBornHorse = 1;
			PubF.gCoin = PubF.gRanchAddBornSpaceCoin - 1;
			Detail(r);
			Click(r, Screen.ButHorseBorn);
			Assert.Equal(13, MsgBoxF.gMessageMode);
			Click(r, MsgBoxF.ButCoin);
			r.Frames(2);
			Assert.False(NetProcessF.gNetProcessStart);
			Assert.Equal(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), MsgBoxF.gMessage);
		}
	}
}
