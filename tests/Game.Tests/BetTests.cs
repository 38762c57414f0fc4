using System;
using System.Linq;
using GameServer;
using Player;
using Xunit;

namespace Game.Tests
{
	// Bets on the race card and their payout on the stable, clicked as a player does, against the server stand-in.
	public class BetTests
	{
		static State Server => Play.State;

		// The sample owner logged in, then from the stable to the bet view of the card of the race now, scrolled up to runner 1.
		static RaceCardF BetView(out Runner r)
		{
			Play.ClearOfRaceStart();
			r = Play.Start();
			Play.LogIn(r, Play.Sample);
			RaceTests.OpenCard(r);
			RaceCardF card = Play.Screen<RaceCardF>();
			RaceTests.Press(r, card.ButBet);
			card.lRaceScrollPos = UnityEngine.Vector2.zero;
			r.Frames(2);
			return card;
		}

		[Fact]
		public void WinAndQuinellaBetsAreConfirmedAndPaidFromTheCredits()
		{
			RaceCardF card = BetView(out Runner r);
			long credits = PubF.gCredits;
			RaceTests.Press(r, card.ButBetWin[1]);
			RaceTests.Press(r, card.ButBetPage[2]);
			RaceTests.Press(r, card.ButBetQ2[2]);
			RaceTests.Press(r, card.ButConfirmBet);
			Assert.True(Play.Shows(r, TxtF.getMsg("Bet_Success")));
			Bet b = Server.Bets.Single(o => o.User == Play.Sample.ID && o.Count == RaceF.gRAICount && o.RacNo == RaceF.gRAIRacNo);
			Assert.Equal((1, 0, 1), (b.Win[1], b.Win[2], b.Q[0]));
			Assert.Equal((1, 1), (RaceCardF.gBetConfirmWinCredits[1], RaceCardF.gBetConfirmQCredits[1, 2]));
			Assert.Equal(credits - 2, PubF.gCredits);
			Assert.Equal(Play.Sample.Credits, PubF.gCredits);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void BetOverTheCreditsTheServerHoldsIsRefused()
		{
			RaceCardF card = BetView(out Runner r);
			Play.Sample.Credits = 0;
			RaceTests.Press(r, card.ButBetWin[1]);
			RaceTests.Press(r, card.ButConfirmBet);
			Assert.True(Play.Shows(r, TxtF.getMsg("Bet_CreditsNotEnough")));
			Assert.Equal(0, PubF.gCredits);
			Assert.Empty(Server.Bets);
			Assert.Equal(0, RaceCardF.gBetConfirmWinCredits[1]);
		}

		[Fact]
		public void FinishedRacePaysTheWinnersBetsAtTheOddsOfItsCard()
		{
			(long count, int racNo) = RaceTests.RaceBefore(2);
			Runner r = Play.Start();
			Play.LogIn(r, Play.Sample);
			RaceTests.OpenCard(r, count, racNo);
			RaceTests.Press(r, Play.Screen<RaceCardF>().ButRaceRun);
			Assert.True(Play.Until(r, () => r.Scene.StartsWith("PlayGround_", StringComparison.Ordinal)));
			int n = RunV.gNoofRacingHorse, first = Enumerable.Range(1, n).Single(i => RaceF.gRAC_Result[i] == 1), second = Enumerable.Range(1, n).Single(i => RaceF.gRAC_Result[i] == 2);
			(int a, int c) = (Math.Min(first, second), Math.Max(first, second));
			float win = RaceF.gRAC_BetWin[first], q = RaceF.gRAC_BetQ[a, c];
			// Two credits on the winner and one on the first two as a pair, held by the server and saved by the game as a confirmed bet does.
			Bet b = new Bet { User = Play.Sample.ID, Count = count, RacNo = racNo, Win = new int[n + 1], Place = new int[n + 1], Q = new int[n * (n - 1) / 2], PQ = new int[n * (n - 1) / 2] };
			b.Win[first] = 2;
			int pair = Enumerable.Range(1, a - 1).Sum(i => n - i) + c - a - 1;
			b.Q[pair] = 1;
			Server.Bets.Add(b);
			string winStr = string.Concat(Enumerable.Range(1, n).Select(i => i == first ? "02" : "N"));
			string qStr = string.Concat(Enumerable.Range(0, b.Q.Length).Select(i => i == pair ? "01" : "N"));
			SaveDataF.SaveBetting(count, racNo, 1, PubF.gUserID, winStr, string.Empty, qStr, string.Empty, string.Empty);
			SaveDataF.DataSave();
			long credits = Play.Sample.Credits;
			r.Load("MainScr");
			Assert.True(Play.Shows(r, TxtF.getMsg("Bet_PayReady")));
			Play.Box(r);
			Assert.True(Play.Until(r, () => MainScrF.gMainScreen == 6));
			Assert.Equal((first, second), (MainScrF.gBetResultNo1, MainScrF.gBetResultNo2));
			Assert.Equal((win, 2), (MainScrF.gBetWinPay, MainScrF.gBetWinBet));
			Assert.Equal((q, 1), (MainScrF.gBetQPay, MainScrF.gBetQBet));
			Assert.Equal(credits + (long)PubF.Int(win * 2) + (long)PubF.Int(q), PubF.gCredits);
			Assert.Equal(Play.Sample.Credits, PubF.gCredits);
			// A point for each credit on a winning ticket, shown under the payout and added to the owner's.
			Assert.True(Play.Until(r, () => Play.Drew(TxtF.User_SpecialPoint + " +3")));
			Assert.Equal((3, 3), (MainScrF.gBetSpecialPoint, PubF.gSpecialPoint));
			// The bet keeps what it paid, for the bet records.
			Assert.Equal((true, PubF.gCredits - credits), (b.Paid, b.Won));
			Assert.Empty(r.Errors);
		}
	}
}
