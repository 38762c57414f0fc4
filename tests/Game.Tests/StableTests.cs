/*
 * Runs the stable screen's jobs by clicking its rects and checks the client globals against
 * Play.State. Stable() starts a game and makes an owner with two stable horses. Tests change u or
 * h before Play.LogIn, because login reads them. Once logged in, the PubF horse arrays count from
 * 1, so slot 1 is h. Tests that spend or count action points call Play.ClearOfRaceStart before
 * anything else.
 */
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
		static State Server => Play.State;
		static MainScrF Screen => Play.Screen<MainScrF>();

		// An owner with two horses in the stable (h the first), to be set up on the server and logged in by each test.
		static Runner Stable(out User u, out Horse h)
		{
			Runner r = Play.Start();
			u = Play.Owner("Tester", 2);
			// h is the first stable horse on the server, which is slot 1 of the client arrays
			// after login.
			h = Server.HorsesOf(u.ID, Place.Stable)[0];
			return r;
		}

		// The horse's detail, scrolled down to its buttons.
		static void Detail(Runner r)
		{
			Play.Click(r, Screen.ButHorseDetail);
			// The drag scrolls the detail up to bring its lower buttons into view, and the 30
			// frames pass before the next click.
			r.Drag(700, 500, 700, 150);
			r.Frames(30);
		}

		[Fact]
		public void SwitchingHorseShowsTheNext()
		{
			Runner r = Stable(out User u, out Horse h);
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButHorseNameLeft);
			// The left arrow moves the selection from horse 1 to horse 2, and one of the name
			// objects must show that horse's name.
			Assert.Equal(2, MainScrF.gSelectHorseNo);
			Assert.Contains(Screen.ObjHorseName, o => o != null && o.GetComponent<TextMesh>().text == Server.HorsesOf(u.ID, Place.Stable)[1].Name);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void TrainingChangesTheHorseAndUsesAnActionPoint()
		{
			Play.ClearOfRaceStart();
			Runner r = Stable(out User u, out Horse h);
			Play.LogIn(r, u);
			int ap = PubF.getCurActionPoint();
			Play.Click(r, Screen.ButHorseTraining);
			// Training option 3 sets Starting to 55 on both client and server and spends one
			// action point.
			Play.Click(r, Screen.ButNewTrain_Train[3]);
			Play.Send(r, Screen.ButNewTrain_Confirm);
			Assert.Equal(55, (int)PubF.gHORStarting[1]);
			Assert.Equal(55, h.Starting);
			Assert.Equal(ap - 1, PubF.getCurActionPoint());
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void FeedingChangesTheHorseForCredits()
		{
			Runner r = Stable(out User u, out Horse h);
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButHorseEat);
			Play.Click(r, Screen.ButNewEat[1]);
			Play.Send(r, Screen.ButNewEat_Confirm);
			// Feed 1 brings the weight to 1005, costs PubF.gEatCredits credits, and records 1 as
			// the eat month.
			Assert.Equal(1005, (int)PubF.gHORWeight[1]);
			Assert.Equal(Server.StartCredits - PubF.gEatCredits, PubF.gCredits);
			Assert.Equal(1, (int)PubF.gHOREatMonth[1]);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void CareItemRaisesTheHorsesLimit()
		{
			Runner r = Stable(out User u, out Horse h);
			(u.Item[1], h.Age) = (1, 130);
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButHorseEat);
			Play.Click(r, Screen.ButNews_Hospital);
			// With the owner holding one item 1 and the horse aged 130, using it raises the speed
			// limit to 105. It also clears both the owner's stock and the horse's UseItem1.
			Play.Click(r, Screen.ButNewHospital[1]);
			Play.Send(r, Screen.ButNewHospital_Confirm);
			Assert.Equal(105, (int)PubF.gHORMaxSpeedPer[1]);
			Assert.Equal(0, PubF.gUserItem[1]);
			Assert.Equal(0, (int)PubF.gHORUseItem1[1]);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void SpecialPointsBuyTheSpecialFeed()
		{
			Runner r = Stable(out User u, out Horse h);
			u.SpecialPoint = 100;
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButHorseEat);
			// Special feed 6 spends all 100 points, leaving 0, and sets SpecialTrain1 to 6.
			Play.Send(r, Screen.ButNewEat[6]);
			Assert.Equal(6, (int)PubF.gHORSpecialTrain1[1]);
			Assert.Equal(0, PubF.gSpecialPoint);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void GearUpgradeDressesTheHorseForCoins()
		{
			Runner r = Stable(out User u, out Horse h);
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButHorseItem);
			Play.Click(r, Screen.ButSelectItem[1]);
			// Gear 2 for the first item costs 5 coins and is stored in the server horse's first
			// item slot.
			Play.Click(r, Screen.ButSelectItemHA[2]);
			Play.Send(r, Screen.ButNewItem_Confirm);
			Assert.Equal(2, (int)PubF.gHORHA[1]);
			Assert.Equal(Server.StartCoin - 5, PubF.gCoin);
			Assert.Equal(2, h.Item[0]);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void NextMonthAgesTheHorses()
		{
			Play.ClearOfRaceStart();
			Runner r = Stable(out User u, out Horse h);
			Play.LogIn(r, u);
			int ap = PubF.getCurActionPoint();
			Play.Send(r, Screen.ButNextMonth);
			// One next month moves the week count to 5 and the age to 100 on both sides, at a cost
			// of PubF.gNextMonthActionPoint.
			Assert.Equal(5, (int)PubF.gNoofWeek);
			Assert.Equal(100, (int)PubF.gHORAge[1]);
			Assert.Equal(100, h.Age);
			Assert.Equal(ap - PubF.gNextMonthActionPoint, PubF.getCurActionPoint());
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void TooFewActionPointsOpenTheRecoverBox()
		{
			Play.ClearOfRaceStart();
			Runner r = Stable(out User u, out Horse h);
			// Spends all of the owner's action points for the current race slot before login, so
			// the client starts at 0.
			u.UseAP(User.RaceSlot(DateTime.Now), u.MaxActionPoint);
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButNextMonth);
			Assert.True(RecoverAPF.gShowRecoverAP);
			// The recover box opens without any request being started.
			Assert.False(NetProcessF.gNetProcessStart);
		}

		[Fact]
		public void CoinsRecoverActionPoints()
		{
			Play.ClearOfRaceStart();
			Runner r = Stable(out User u, out Horse h);
			u.UseAP(User.RaceSlot(DateTime.Now), u.MaxActionPoint);
			Play.LogIn(r, u);
			Assert.Equal(0, PubF.getCurActionPoint());
			Play.Click(r, PubF.ButAddActionPoint);
			// Coins restore action points to PubF.gMaxActionPoint for
			// PubF.gCoinToActionPoint_Coin.
			Play.Send(r, RecoverAPF.ButRecoverCoin);
			Assert.Equal(PubF.gMaxActionPoint, PubF.getCurActionPoint());
			Assert.Equal(Server.StartCoin - PubF.gCoinToActionPoint_Coin, PubF.gCoin);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void BuyingAnItemForCoins()
		{
			Runner r = Stable(out User u, out Horse h);
			u.Coin = 100;
			Play.LogIn(r, u);
			// The buy box is opened directly and given two frames to draw before its first button
			// buys one Food1.
			BuyItemF.Start_BuyItem(1);
			r.Frames(2);
			Play.Send(r, BuyItemF.ButBuyItem[1]);
			Assert.Equal(1, PubF.gUserFood1);
			Assert.Equal(1, u.Food1);
			Assert.Equal(100 - PubF.gBuyFoodCoin1_x1, PubF.gCoin);
		}

		[Fact]
		public void RetiringTakesTheHorseOutOfTheStable()
		{
			Runner r = Stable(out User u, out Horse h);
			Play.LogIn(r, u);
			Detail(r);
			Play.Click(r, Screen.ButHorseRetire);
			Play.Send(r, MsgBoxF.ButYes);
			// Length 2 is the one horse left plus slot 0. The server keeps h with Place.Retired,
			// and the confirm box has closed.
			Assert.Equal(2, PubF.gHORID.length);
			Assert.Equal(Place.Retired, h.Place);
			Assert.False(MsgBoxF.gShowMsgBox);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void HorseReadiedByTheTeaserGoesToBreeding()
		{
			Runner r = Stable(out User u, out Horse h);
			(u.Item[4], h.Age) = (1, 130);
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButHorseEat);
			Play.Click(r, Screen.ButNews_Hospital);
			Play.Click(r, Screen.ButNewHospital[4]);
			Play.Send(r, Screen.ButNewHospital_Confirm);
			// Item 4 sets BornFlag to 100, the value FullBreedingFarmBuysSpace sets directly
			// before using ButHorseBorn.
			Assert.Equal(100, (int)PubF.gHORBornFlag[1]);
			r.Click(1060, 75);
			Detail(r);
			Play.Click(r, Screen.ButHorseBorn);
			Play.Send(r, MsgBoxF.ButYes);
			Assert.Equal(2, PubF.gHORID.length);
			Assert.Equal(1, PubF.gBornHorse);
			Assert.Equal(Place.Breeding, h.Place);
		}

		[Fact]
		public void FullBreedingFarmBuysSpace()
		{
			Runner r = Stable(out User u, out Horse h);
			(h.BornFlag, u.MaxBornHorse, u.Coin) = (100, 0, 100);
			Play.LogIn(r, u);
			Detail(r);
			Play.Click(r, Screen.ButHorseBorn);
			// With breeding room 0, the breeding button opens message mode 13 instead of sending
			// the horse.
			Assert.Equal(13, MsgBoxF.gMessageMode);
			Play.Send(r, MsgBoxF.ButCoin);
			Assert.Equal(1, PubF.gMaxBornHorse);
			Assert.Equal(100 - PubF.gRanchAddBornSpaceCoin, PubF.gCoin);
		}

		[Fact]
		public void TooFewCoinsForBreedingSpaceIsRefused()
		{
			Runner r = Stable(out User u, out Horse h);
			(h.BornFlag, u.MaxBornHorse, u.Coin) = (100, 0, PubF.gRanchAddBornSpaceCoin - 1);
			Play.LogIn(r, u);
			Detail(r);
			Play.Click(r, Screen.ButHorseBorn);
			// Click, not Send: one coin short, the client refuses before any request, shows
			// User_NoCoin with the coins held, and server room stays 0.
			Play.Click(r, MsgBoxF.ButCoin);
			Assert.False(NetProcessF.gNetProcessStart);
			Assert.Equal(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), MsgBoxF.gMessage);
			Assert.Equal(0, u.MaxBornHorse);
		}

		[Fact]
		public void RacesOfTheHorseOpenTheirCard()
		{
			Runner r = Stable(out User u, out Horse h);
			// A cup entry whose second and third values come back as the race card's count 90000
			// and race number 5.
			h.Cups.Add(new long[] { 1, 90000, 5, 1 });
			Play.LogIn(r, u);
			Detail(r);
			Play.Send(r, Screen.ButHorseCup);
			Assert.Equal(2, MainScrF.gHorseDetailScreen);
			Play.Click(r, Screen.ButCupList_StartRace[1]);
			// The start button on the cup list sets the R02 request type for that race.
			Assert.Equal("R02", NetProcessF.gConnectType);
			Assert.Equal(90000, RaceCardF.gRaceCardCount);
			Assert.Equal(5, RaceCardF.gRaceCardRacNo);
		}

		[Fact]
		public void CommentIsTypedAndSent()
		{
			Runner r = Stable(out User u, out Horse h);
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButHorseDetail);
			Play.Click(r, Screen.ButHorseComment);
			// The comment button opens the code input box, and the typed text reaches both the
			// server horse and gHORComment slot 1.
			Assert.True(InputCodeF.gShowInputCode);
			r.Type("Fast one");
			Play.Send(r, InputCodeF.ButInputCodeOK);
			Assert.Equal("Fast one", h.Comment);
			Assert.Equal("Fast one", (string)PubF.gHORComment[1]);
		}

		[Fact]
		public void PublicMessageIsSentAndShown()
		{
			Runner r = Stable(out User u, out Horse h);
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButSendPublicMsg);
			r.Type("Hello all");
			Play.Send(r, InputCodeF.ButInputCodeOK);
			// The message is appended as the last gMsgText entry and costs PubF.gSendPublicMsgCoin
			// coins.
			Assert.Equal("Hello all", (string)PubF.gMsgText[PubF.gMsgText.length - 1]);
			Assert.Equal(TxtF.getMsg("UserSendPublicMsg_Finish"), MsgBoxF.gMessage);
			Assert.Equal(Server.StartCoin - PubF.gSendPublicMsgCoin, PubF.gCoin);
		}

		[Fact]
		public void ReachedEventGivesItsGift()
		{
			Runner r = Stable(out User u, out Horse h);
			u.Daily[7] = 1;
			Play.LogIn(r, u);
			Play.Click(r, Screen.ButSmallEvents);
			Play.Click(r, Screen.ButEvents1);
			int row = 1;
			// The row holding event 7 is found by scanning gEVT_No from row 1 rather than assumed
			// from the event number.
			while ((int)PubF.gEVT_No[row] != 7)
				row++;
			Play.Send(r, PubF.ButEVT_GiftGet[row]);
			Assert.Equal(TxtF.getMsg("DailyEvents_GiftGet"), MsgBoxF.gMessage);
			// Getting the gift moves event 7's count from 1 to 2, and the server records exactly
			// one gift for this owner and event.
			Assert.Equal(2, PubF.gDailyEventsCount[7]);
			Assert.Single(Server.Gifts.FindAll(g => g.Owner == u.ID && g.EVT_No == 7));
		}

		[Fact]
		public void LoginOfTheNextDayGivesTheDailyBonus()
		{
			Runner r = Stable(out User u, out Horse h);
			(u.LastBonusDay, u.LoginGift) = (DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd"), 1);
			// A last bonus day of yesterday makes this login pay the daily bonus: the gift counter
			// goes from 1 to 2, and one Food1 arrives on both sides.
			Assert.True(Play.LogIn(r, u));
			Assert.Equal(2, PubF.gUserLoginGift);
			Assert.Equal(1, PubF.gUserFood1);
			Assert.Equal(1, u.Food1);
		}
	}
}
