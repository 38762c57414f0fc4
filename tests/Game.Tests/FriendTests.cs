/*
 * Tests the friend screen opened from the news menu: an invite sent by typed ID and accepted, an
 * invite rejected, unfriending, mail to a friend, and a repeat invite refused. Each test sets the
 * server's Friends or FriendRequests lists directly, drives clicks through the runner, waits with
 * Play.Answered, then checks both the screen's arrays and the server's User records.
 */
using GameServer;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class FriendTests
	{
		// The owner logged in, then the friend list from the news menu (F01).
		static void Friends(Runner runner, User u)
		{
			Play.LogIn(runner, u);
			Play.News(runner, m => m.ButNews_Friend, "Friend");
		}

		// Anna and Bob friends, Anna logged in at her friend list.
		static Runner Friends(out User anna, out User bob)
		{
			Runner runner = Play.Start();
			anna = Play.Owner("Anna");
			bob = Play.Owner("Bob");
			anna.Friends.Add(bob.ID);
			bob.Friends.Add(anna.ID);
			Friends(runner, anna);
			return runner;
		}

		// The list row that shows the named owner.
		static int Row(string name)
		{
			// gFriend_SortNo maps each display row, from 1 up, to an index into gFriend_Name, so
			// each row's name is checked and 0 means the owner is not listed.
			for (int i = 1; i < FriendF.gFriend_SortNo.length; i++)
				if ((string)FriendF.gFriend_Name[(int)FriendF.gFriend_SortNo[i]] == name)
					return i;
			return 0;
		}

		[Fact]
		public void InviteIsSentAndTheOtherOwnerAcceptsIt()
		{
			Runner runner = Play.Start();
			User bob = Play.Owner("Bob"), anna = Play.Owner("Anna");
			Friends(runner, bob);
			Play.Click(runner, PubF.gLButton3);
			runner.Type(PubF.CStr(anna.ID));
			Play.Click(runner, InputCodeF.ButInputCodeOK);
			Play.Answered(runner);
			Assert.Equal(TxtF.getMsg("Friend_RequestSuccess", "Anna"), MsgBoxF.gMessage);
			runner.Click(640, 360);

			Friends(runner, anna);
			Assert.Equal("Bob", FriendF.gFriendRequest_Name[1]);
			Play.Click(runner, PubF.gLButton4);
			Play.Click(runner, FriendF.ButFriendRequestAccept[1]);
			Play.Answered(runner);
			// A length of 1 leaves only the unused slot 0, so the accepted invite has left the
			// request list.
			Assert.Equal(1, FriendF.gFriendRequest_UserID.length);
			Assert.NotEqual(0, Row("Bob"));
			Assert.Equal(new[] { bob.ID }, anna.Friends);
			Assert.Equal(new[] { anna.ID }, bob.Friends);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void RejectedInviteIsGone()
		{
			Runner runner = Play.Start();
			User anna = Play.Owner("Anna");
			anna.FriendRequests.Add(Play.Owner("Bob").ID);
			Friends(runner, anna);
			Play.Click(runner, PubF.gLButton4);
			Play.Click(runner, FriendF.ButFriendRequestDelete[1]);
			Assert.Equal(TxtF.getMsg("Friend_RequestDelete", "Bob"), MsgBoxF.gMessage);
			Play.Click(runner, MsgBoxF.ButYes);
			Play.Answered(runner);
			Assert.Equal(1, FriendF.gFriendRequest_UserID.length);
			Assert.Empty(anna.FriendRequests);
			Assert.Empty(anna.Friends);
		}

		[Fact]
		public void UnfriendedOwnerLeavesBothLists()
		{
			Runner runner = Friends(out User anna, out User bob);
			// Presses the second side button until gFriendInfo reads 3, then presses that view's
			// delete button on Bob's row.
			while (FriendF.gFriendInfo != 3)
				Play.Click(runner, PubF.gLButton2);
			Play.Click(runner, FriendF.ButDelete[Row("Bob")]);
			Play.Click(runner, MsgBoxF.ButYes);
			Play.Answered(runner);
			Assert.Equal(0, Row("Bob"));
			Assert.Empty(anna.Friends);
			Assert.Empty(bob.Friends);
		}

		[Fact]
		public void MailIsSentToAFriend()
		{
			Runner runner = Friends(out User anna, out User bob);
			Play.Click(runner, FriendF.ButMail[Row("Bob")]);
			runner.Type("See you at the races");
			Play.Click(runner, MsgBoxF.ButSend);
			Play.Answered(runner);
			Assert.Equal(TxtF.getMsg("Mail_SendSuccess"), MsgBoxF.gMessage);
			Mail m = Play.State.Mails.Find(x => x.To == bob.ID);
			// Mail to a friend is stored with Type 2, the type MailTests also uses for mail from
			// an owner, and with the sender's ID in From.
			Assert.Equal(("See you at the races", 2, anna.ID), (m.Title, m.Type, m.From));
		}

		[Fact]
		public void SecondInviteToTheSameOwnerIsRefusedWithTheirName()
		{
			Runner runner = Play.Start();
			User bob = Play.Owner("Bob"), anna = Play.Owner("Anna");
			// Anna already holds Bob's invite, so his second one is refused and her request list
			// keeps its single entry.
			anna.FriendRequests.Add(bob.ID);
			Friends(runner, bob);
			Play.Click(runner, PubF.gLButton3);
			runner.Type(PubF.CStr(anna.ID));
			Play.Click(runner, InputCodeF.ButInputCodeOK);
			Play.Answered(runner);
			Assert.Equal(TxtF.getMsg("Friend_AlreadyAdd", "Anna"), MsgBoxF.gMessage);
			Assert.Equal(new[] { bob.ID }, anna.FriendRequests);
		}
	}
}
