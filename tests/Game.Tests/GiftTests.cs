/*
 * Tests the gift box opened from the news menu for an owner given 100 credits: claiming a gift, a
 * gift already taken, an invite code, an empty code and a second code. TopBarCredits reads the
 * credits back from the drawn sprites, so the tests compare the server's User record with what the
 * top bar shows.
 */
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class GiftTests
	{
		// The number that the top bar draws after its coin (credits) picture, digit by digit.
		static string TopBarCredits() => string.Concat(Host.Drawn.SkipWhile(d => d.Text != "PT_bar_top_coin").Skip(1)
			.TakeWhile(d => d.Text.StartsWith("PT_top_bar_no_")).Select(d => d.Text.Substring("PT_top_bar_no_".Length)));

		// An owner of 100 credits logged in, then the gift box from the news menu (G01).
		static Player.Runner Gifts(out User anna)
		{
			Player.Runner runner = Play.Start();
			anna = Play.Owner("Anna");
			anna.Credits = 100;
			Play.LogIn(runner, anna);
			Play.News(runner, m => m.ButNews_Gift, "Gift");
			return runner;
		}

		[Fact]
		public void ClaimedGiftShowsItsMoneyOnTheTopBar()
		{
			Player.Runner runner = Gifts(out User anna);
			// A length of 3 means two gifts listed, in slots 1 and 2.
			Assert.Equal(3, GiftF.gUGT_ID.length);
			Assert.Equal("100", TopBarCredits());
			Play.Click(runner, GiftF.ButGiftGet[1]);
			Play.Answered(runner);
			Assert.Equal(TxtF.getMsg("Gift_Credits", "1000"), MsgBoxF.gMessage);
			// The 100 set in Gifts plus the 1000 named in the message gives 1100.
			Assert.Equal(1100, anna.Credits);
			Assert.Equal("1100", TopBarCredits());
			Assert.Equal(1d, PubF.ObjVal(GiftF.gUGT_Status[1]));
		}

		[Fact]
		public void GiftTakenElsewhereIsMarkedTaken()
		{
			Player.Runner runner = Gifts(out User anna);
			Play.State.Gifts[0].TakenBy.Add(anna.ID);
			Play.Click(runner, GiftF.ButGiftGet[1]);
			Play.Answered(runner);
			Assert.Equal(TxtF.getMsg("Gift_Get"), MsgBoxF.gMessage);
			Assert.Equal(100, anna.Credits);
			Assert.Equal(1d, PubF.ObjVal(GiftF.gUGT_Status[1]));
		}

		[Fact]
		public void InviteCodeAddsItsCredits()
		{
			Player.Runner runner = Gifts(out User anna);
			Play.Click(runner, PubF.gLButton3);
			runner.Type("HORSE00002");
			Play.Click(runner, InputCodeF.ButInputCodeOK);
			Play.Answered(runner);
			Assert.Equal(TxtF.getMsg("InviteCode_Finish"), MsgBoxF.gMessage);
			// 600 is the 100 set in Gifts plus the 500 this code adds.
			Assert.Equal(600, PubF.gCredits);
			Assert.Equal(anna.ID, Play.State.InviteCodes[1].UsedBy);
		}

		[Fact]
		public void EmptyInviteCodeIsNotSent()
		{
			Player.Runner runner = Gifts(out User anna);
			Play.Click(runner, PubF.gLButton3);
			Play.Click(runner, InputCodeF.ButInputCodeOK);
			// With nothing typed, OK closes the box without starting a request; three frames pass
			// so a late request would show.
			runner.Frames(3);
			Assert.False(InputCodeF.gShowInputCode);
			Assert.False(NetProcessF.gNetProcessStart);
			Assert.All(Play.State.InviteCodes, c => Assert.Equal(0, c.UsedBy));
		}

		[Fact]
		public void SecondInviteCodeIsRefused()
		{
			Player.Runner runner = Gifts(out User anna);
			anna.InviteCodeEntered = true;
			Play.Click(runner, PubF.gLButton3);
			runner.Type("HORSE00001");
			Play.Click(runner, InputCodeF.ButInputCodeOK);
			Play.Answered(runner);
			Assert.Equal(TxtF.getMsg("InviteCode_UsedOneTime"), MsgBoxF.gMessage);
			Assert.Equal(100, anna.Credits);
		}
	}
}
