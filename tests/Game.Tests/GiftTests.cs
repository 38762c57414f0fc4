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

		[Fact]
		public void ClaimedGiftShowsItsMoneyOnTheTopBar()
		{
			Player.Runner runner = Owners.Start("Setting", "Anna", out User anna);
			Owners.Send(runner, "G01");
			Assert.Equal(3, GiftF.gUGT_ID.length);
			Assert.Equal("100", TopBarCredits());
			Owners.Click(runner, (Rect)GiftF.ButGiftGet[1]);
			Owners.Answered(runner);
			Assert.Equal(TxtF.getMsg("Gift_Credits", "1000"), MsgBoxF.gMessage);
			Assert.Equal(1100, anna.Credits);
			Assert.Equal("1100", TopBarCredits());
			Assert.Equal(1d, PubF.ObjVal(GiftF.gUGT_Status[1]));
		}

		[Fact]
		public void GiftTakenElsewhereIsMarkedTaken()
		{
			Player.Runner runner = Owners.Start("Setting", "Anna", out User anna);
			Owners.Send(runner, "G01");
			Server.Current.State.Gifts[0].TakenBy.Add(anna.ID);
			Owners.Click(runner, (Rect)GiftF.ButGiftGet[1]);
			Owners.Answered(runner);
			Assert.Equal(TxtF.getMsg("Gift_Get"), MsgBoxF.gMessage);
			Assert.Equal(100, anna.Credits);
			Assert.Equal(1d, PubF.ObjVal(GiftF.gUGT_Status[1]));
		}

		[Fact]
		public void InviteCodeAddsItsCredits()
		{
			Player.Runner runner = Owners.Start("Gift", "Anna", out User anna);
			Owners.Click(runner, PubF.gLButton3);
			runner.Type("HORSE00002");
			Owners.Click(runner, InputCodeF.ButInputCodeOK);
			Owners.Answered(runner);
			Assert.Equal(TxtF.getMsg("InviteCode_Finish"), MsgBoxF.gMessage);
			Assert.Equal(600, PubF.gCredits);
			Assert.Equal(anna.ID, Server.Current.State.InviteCodes[1].UsedBy);
		}

		[Fact]
		public void EmptyInviteCodeIsNotSent()
		{
			Player.Runner runner = Owners.Start("Gift", "Anna", out User anna);
			Owners.Click(runner, PubF.gLButton3);
			Owners.Click(runner, InputCodeF.ButInputCodeOK);
			runner.Frames(3);
			Assert.False(InputCodeF.gShowInputCode);
			Assert.False(NetProcessF.gNetProcessStart);
			Assert.All(Server.Current.State.InviteCodes, c => Assert.Equal(0, c.UsedBy));
		}

		[Fact]
		public void SecondInviteCodeIsRefused()
		{
			Player.Runner runner = Owners.Start("Gift", "Anna", out User anna);
			anna.InviteCodeEntered = true;
			PubF.gInviteCode = "HORSE00001";
			Owners.Send(runner, "U07");
			Assert.Equal(TxtF.getMsg("InviteCode_UsedOneTime"), MsgBoxF.gMessage);
			Assert.Equal(100, anna.Credits);
		}
	}
}
