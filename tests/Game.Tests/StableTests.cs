using System;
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

		// A returning player with two horses in the stable, logged in from the start screen (L01,
		// U01, H01); before changes the player or the first horse on the server first.
		static Runner Stable(out User u, out Horse h, Action<User, Horse> before = null)
		{
			Runner r = Play.Start();
			u = Server.NewOwner(new User { Name = "Tester", PWD = "pw", LastBonusDay = DateTime.Now.ToString("yyyy/MM/dd") });
			foreach (string name in new[] { "Morning Star", "River Song" })
			{
				Horse x = Horse.Plain(name, "M", 3, 1, 1200, 2000, "1", "Star Dancer", "Dawn Light");
				(x.ID, x.Owner) = (Server.NewID(), u.ID);
				Server.Horses.Add(x);
			}
			User owner = u;
			h = Server.Horses.Find(x => x.Owner == owner.ID);
			before?.Invoke(u, h);
			(PubF.gUserID, PubF.gPWD, PubF.gLang) = (u.ID, u.PWD, 2);
			SaveDataF.SaveSetting();
			// No scrolling left over from an earlier test.
			ControlF.gMouseMovePrev = 0;
			MainScrF.gHorseDetailScrollPos = MainScrF.gHorseTrainingScrollPos = Vector2.zero;
			r.Click(580, 480);
			Assert.True(Play.Until(r, () => r.Scene == "MainScr" && (PubF.gEventRacCount != 0 || DailyGiftF.gShowDailyGift) && !NetProcessF.gNetProcessStart));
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
			Assert.False(MsgBoxF.gShowMsgBox && MsgBoxF.gMessage == TxtF.getMsg("Sys_DataTransferError"));
		}

		// The horse's detail, scrolled down to its buttons.
		static void Detail(Runner r)
		{
			Click(r, Screen.ButHorseDetail);
			r.Drag(700, 500, 700, 150);
			r.Frames(30);
		}

		[Fact]
		public void SwitchingHorseShowsTheNext()
		{
			Runner r = Stable(out User u, out Horse h);
			Click(r, Screen.ButHorseNameLeft);
			Assert.Equal(2, MainScrF.gSelectHorseNo);
			Assert.Contains(Screen.ObjHorseName, o => o != null && o.GetComponent<TextMesh>().text == "River Song");
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void TrainingChangesTheHorseAndUsesAnActionPoint()
		{
			Runner r = Stable(out User u, out Horse h);
			int ap = PubF.getCurActionPoint();
			Click(r, Screen.ButHorseTraining);
			Click(r, Screen.ButNewTrain_Train[3]);
			Send(r, Screen.ButNewTrain_Confirm);
			Assert.Equal(55, (int)PubF.gHORStarting[1]);
			Assert.Equal(55, h.Starting);
			Assert.Equal(ap - 1, PubF.getCurActionPoint());
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void FeedingChangesTheHorseForCredits()
		{
			Runner r = Stable(out User u, out Horse h);
			Click(r, Screen.ButHorseEat);
			Click(r, Screen.ButNewEat[1]);
			Send(r, Screen.ButNewEat_Confirm);
			Assert.Equal(1005, (int)PubF.gHORWeight[1]);
			Assert.Equal(Server.StartCredits - PubF.gEatCredits, PubF.gCredits);
			Assert.Equal(1, (int)PubF.gHOREatMonth[1]);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void CareItemRaisesTheHorsesLimit()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => (o.Item[1], x.Age) = (1, 130));
			Click(r, Screen.ButHorseEat);
			Click(r, Screen.ButNews_Hospital);
			Click(r, Screen.ButNewHospital[1]);
			Send(r, Screen.ButNewHospital_Confirm);
			Assert.Equal(105, (int)PubF.gHORMaxSpeedPer[1]);
			Assert.Equal(0, PubF.gUserItem[1]);
			Assert.Equal(0, (int)PubF.gHORUseItem1[1]);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void SpecialPointsBuyTheSpecialFeed()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => o.SpecialPoint = 100);
			Click(r, Screen.ButHorseEat);
			Send(r, Screen.ButNewEat[6]);
			Assert.Equal(6, (int)PubF.gHORSpecialTrain1[1]);
			Assert.Equal(0, PubF.gSpecialPoint);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void GearUpgradeDressesTheHorseForCoins()
		{
			Runner r = Stable(out User u, out Horse h);
			Click(r, Screen.ButHorseItem);
			Click(r, Screen.ButSelectItem[1]);
			Click(r, Screen.ButSelectItemHA[2]);
			Send(r, Screen.ButNewItem_Confirm);
			Assert.Equal(2, (int)PubF.gHORHA[1]);
			Assert.Equal(Server.StartCoin - 5, PubF.gCoin);
			Assert.Equal(2, h.Item[0]);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void NextMonthAgesTheHorses()
		{
			Runner r = Stable(out User u, out Horse h);
			int ap = PubF.getCurActionPoint();
			Send(r, Screen.ButNextMonth);
			Assert.Equal(5, (int)PubF.gNoofWeek);
			Assert.Equal(100, (int)PubF.gHORAge[1]);
			Assert.Equal(100, h.Age);
			Assert.Equal(ap - PubF.gNextMonthActionPoint, PubF.getCurActionPoint());
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void TooFewActionPointsOpenTheRecoverBox()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => o.UseAP(User.RaceSlot(DateTime.Now), o.MaxActionPoint));
			Click(r, Screen.ButNextMonth);
			Assert.True(RecoverAPF.gShowRecoverAP);
			Assert.False(NetProcessF.gNetProcessStart);
		}

		[Fact]
		public void CoinsRecoverActionPoints()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => o.UseAP(User.RaceSlot(DateTime.Now), o.MaxActionPoint));
			Assert.Equal(0, PubF.getCurActionPoint());
			Click(r, PubF.ButAddActionPoint);
			Send(r, RecoverAPF.ButRecoverCoin);
			Assert.Equal(PubF.gMaxActionPoint, PubF.getCurActionPoint());
			Assert.Equal(Server.StartCoin - PubF.gCoinToActionPoint_Coin, PubF.gCoin);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void BuyingAnItemForCoins()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => o.Coin = 100);
			BuyItemF.Start_BuyItem(1);
			r.Frames(2);
			Send(r, BuyItemF.ButBuyItem[1]);
			Assert.Equal(1, PubF.gUserFood1);
			Assert.Equal(1, u.Food1);
			Assert.Equal(100 - PubF.gBuyFoodCoin1_x1, PubF.gCoin);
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
			Assert.False(MsgBoxF.gShowMsgBox);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void ReadyHorseGoesToBreeding()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => x.BornFlag = 100);
			Detail(r);
			Click(r, Screen.ButHorseBorn);
			Send(r, MsgBoxF.ButYes);
			Assert.Equal(2, PubF.gHORID.length);
			Assert.Equal(1, PubF.gBornHorse);
			Assert.Equal(Place.Breeding, h.Place);
		}

		[Fact]
		public void FullBreedingFarmBuysSpace()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => (x.BornFlag, o.MaxBornHorse, o.Coin) = (100, 0, 100));
			Detail(r);
			Click(r, Screen.ButHorseBorn);
			Assert.Equal(13, MsgBoxF.gMessageMode);
			Send(r, MsgBoxF.ButCoin);
			Assert.Equal(1, PubF.gMaxBornHorse);
			Assert.Equal(100 - PubF.gRanchAddBornSpaceCoin, PubF.gCoin);
		}

		[Fact]
		public void TooFewCoinsForBreedingSpaceIsRefused()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => (x.BornFlag, o.MaxBornHorse, o.Coin) = (100, 0, PubF.gRanchAddBornSpaceCoin - 1));
			Detail(r);
			Click(r, Screen.ButHorseBorn);
			Click(r, MsgBoxF.ButCoin);
			Assert.False(NetProcessF.gNetProcessStart);
			Assert.Equal(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), MsgBoxF.gMessage);
			Assert.Equal(0, u.MaxBornHorse);
		}

		[Fact]
		public void RacesOfTheHorseOpenTheirCard()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => x.Cups.Add(new long[] { 1, 90000, 5, 1 }));
			Detail(r);
			Send(r, Screen.ButHorseCup);
			Assert.Equal(2, MainScrF.gHorseDetailScreen);
			Click(r, (Rect)Screen.ButCupList_StartRace[1]);
			Assert.Equal("R02", NetProcessF.gConnectType);
			Assert.Equal(90000, RaceCardF.gRaceCardCount);
			Assert.Equal(5, RaceCardF.gRaceCardRacNo);
		}

		[Fact]
		public void CommentIsTypedAndSent()
		{
			Runner r = Stable(out User u, out Horse h);
			Click(r, Screen.ButHorseDetail);
			Click(r, Screen.ButHorseComment);
			Assert.True(InputCodeF.gShowInputCode);
			r.Type("Fast one");
			Send(r, InputCodeF.ButInputCodeOK);
			Assert.Equal("Fast one", h.Comment);
			Assert.Equal("Fast one", (string)PubF.gHORComment[1]);
		}

		[Fact]
		public void PublicMessageIsSentAndShown()
		{
			Runner r = Stable(out User u, out Horse h);
			Click(r, Screen.ButSendPublicMsg);
			r.Type("Hello all");
			Send(r, InputCodeF.ButInputCodeOK);
			Assert.Equal("Hello all", (string)PubF.gMsgText[PubF.gMsgText.length - 1]);
			Assert.Equal(TxtF.getMsg("UserSendPublicMsg_Finish"), MsgBoxF.gMessage);
			Assert.Equal(Server.StartCoin - PubF.gSendPublicMsgCoin, PubF.gCoin);
		}

		[Fact]
		public void ReachedEventGivesItsGift()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => o.Daily[7] = 1);
			Click(r, Screen.ButSmallEvents);
			Click(r, Screen.ButEvents1);
			int row = 1;
			while ((int)PubF.gEVT_No[row] != 7)
				row++;
			Send(r, (Rect)PubF.ButEVT_GiftGet[row]);
			Assert.Equal(TxtF.getMsg("DailyEvents_GiftGet"), MsgBoxF.gMessage);
			Assert.Equal(2, PubF.gDailyEventsCount[7]);
			Assert.Single(Server.Gifts.FindAll(g => g.Owner == u.ID && g.EVT_No == 7));
		}

		[Fact]
		public void LoginOfTheNextDayGivesTheDailyBonus()
		{
			Runner r = Stable(out User u, out Horse h, (o, x) => (o.LastBonusDay, o.LoginGift) = (DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd"), 1));
			Assert.True(DailyGiftF.gShowDailyGift);
			Assert.Equal(2, PubF.gUserLoginGift);
			Assert.Equal(1, PubF.gUserFood1);
			Assert.Equal(1, u.Food1);
		}
	}
}
