using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Registered owners as the login path leaves them: in the server's state, and (signed in) the client's ids and the server's ports.
	public static class Owners
	{
		public static User Register(string name)
		{
			State s = Server.Current.State;
			User u = new User { ID = s.NewUserID(), Name = name, PWD = "pw" + name, LoginCode = "lc" + name, Credits = 100 };
			s.Users.Add(u);
			return u;
		}

		public static void SignIn(User u)
		{
			PubF.gUserID = u.ID;
			PubF.gPWD = u.PWD;
			PubF.gLoginCode = u.LoginCode;
			PubF.gUserName = u.Name;
			PubF.gCredits = u.Credits;
			PubF.gCoin = u.Coin;
			PubF.gAllowUserRecover = true;
			NetProcessF.gServerIP = NetProcessF.gMSGIP = Server.Current.Address;
			NetProcessF.gServerCurPort = NetProcessF.gGroupCurPort = NetProcessF.gOtherCurPort = NetProcessF.gMSGCurPort = Server.Current.FirstPort;
			// What the language choice and a login (U01) set up for the screens.
			PubF.gLang = 2;
			LangF.ChangeLang();
			TxtF.Init_Language();
			MailF.LoadMailFromPP();
			FriendF.gAddFriendTempList.Clear();
			FriendF.ClearFriendList();
			FriendF.gFriendListUpdateTime = System.DateTime.Now.AddMinutes(-10);
			RaceF.getRaceList();
		}

		// The login screen first (it loads the shared pictures), then the named screen with a new owner signed in.
		public static Player.Runner Start(string scene, string name, out User u)
		{
			Player.Runner runner = Play.Start();
			SignIn(u = Register(name));
			runner.Load(scene);
			runner.Frames(3);
			return runner;
		}

		// Starts a request as the screen's button does, and runs frames until it is answered. The news menu that starts the lists
		// (F01, M01, G01) is on MainScr; the tests start them from the plain Setting screen, which runs the network the same way.
		public static void Send(Player.Runner runner, string code)
		{
			NetProcessF.gConnectType = code;
			NetProcessF.gNetProcessStart = true;
			Answered(runner);
		}

		public static void Answered(Player.Runner runner)
		{
			Assert.True(Play.Until(runner, () => !NetProcessF.gNetProcessStart && !LoadingBoxF.gShowLoadingBox));
			runner.Frames(3);
		}

		public static void Click(Player.Runner runner, Rect r) => runner.Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	public class FriendTests
	{
		// The list row that shows the named owner.
		static int Row(string name)
		{
			for (int i = 1; i < FriendF.gFriend_SortNo.length; i++)
				if ((string)FriendF.gFriend_Name[(int)FriendF.gFriend_SortNo[i]] == name)
					return i;
			return 0;
		}

		[Fact]
		public void InviteIsSentAndTheOtherOwnerAcceptsIt()
		{
			Player.Runner runner = Owners.Start("Setting", "Bob", out User bob);
			User anna = Owners.Register("Anna");
			Owners.Send(runner, "F01");
			Owners.Click(runner, PubF.gLButton3);
			runner.Type(PubF.CStr(anna.ID));
			Owners.Click(runner, InputCodeF.ButInputCodeOK);
			Owners.Answered(runner);
			Assert.Equal(TxtF.getMsg("Friend_RequestSuccess", "Anna"), MsgBoxF.gMessage);
			runner.Click(640, 360);

			Owners.SignIn(anna);
			Owners.Send(runner, "F01");
			Assert.Equal("Bob", FriendF.gFriendRequest_Name[1]);
			Owners.Click(runner, PubF.gLButton4);
			Owners.Click(runner, (Rect)FriendF.ButFriendRequestAccept[1]);
			Owners.Answered(runner);
			Assert.Equal(1, FriendF.gFriendRequest_UserID.length);
			Assert.NotEqual(0, Row("Bob"));
			Assert.Equal(new[] { bob.ID }, anna.Friends);
			Assert.Equal(new[] { anna.ID }, bob.Friends);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void RejectedInviteIsGone()
		{
			Player.Runner runner = Owners.Start("Setting", "Anna", out User anna);
			anna.FriendRequests.Add(Owners.Register("Bob").ID);
			Owners.Send(runner, "F01");
			Owners.Click(runner, PubF.gLButton4);
			Owners.Click(runner, (Rect)FriendF.ButFriendRequestDelete[1]);
			Assert.Equal(TxtF.getMsg("Friend_RequestDelete", "Bob"), MsgBoxF.gMessage);
			Owners.Click(runner, MsgBoxF.ButYes);
			Owners.Answered(runner);
			Assert.Equal(1, FriendF.gFriendRequest_UserID.length);
			Assert.Empty(anna.FriendRequests);
			Assert.Empty(anna.Friends);
		}

		[Fact]
		public void UnfriendedOwnerLeavesBothLists()
		{
			Player.Runner runner = Owners.Start("Setting", "Anna", out User anna);
			User bob = Owners.Register("Bob");
			anna.Friends.Add(bob.ID);
			bob.Friends.Add(anna.ID);
			Owners.Send(runner, "F01");
			while (FriendF.gFriendInfo != 3)
				Owners.Click(runner, PubF.gLButton2);
			Owners.Click(runner, (Rect)FriendF.ButDelete[Row("Bob")]);
			Owners.Click(runner, MsgBoxF.ButYes);
			Owners.Answered(runner);
			Assert.Equal(0, Row("Bob"));
			Assert.Empty(anna.Friends);
			Assert.Empty(bob.Friends);
		}

		[Fact]
		public void MailIsSentToAFriend()
		{
			Player.Runner runner = Owners.Start("Setting", "Anna", out User anna);
			User bob = Owners.Register("Bob");
			anna.Friends.Add(bob.ID);
			bob.Friends.Add(anna.ID);
			Owners.Send(runner, "F01");
			Owners.Click(runner, (Rect)FriendF.ButMail[Row("Bob")]);
			runner.Type("See you at the races");
			Owners.Click(runner, MsgBoxF.ButSend);
			Owners.Answered(runner);
			Assert.Equal(TxtF.getMsg("Mail_SendSuccess"), MsgBoxF.gMessage);
			Mail m = Server.Current.State.Mails.Find(x => x.To == bob.ID);
			Assert.Equal(("See you at the races", 2, anna.ID), (m.Title, m.Type, m.From));
		}

		[Fact]
		public void SecondInviteToTheSameOwnerIsRefusedWithTheirName()
		{
			Player.Runner runner = Owners.Start("Setting", "Bob", out User bob);
			User anna = Owners.Register("Anna");
			anna.FriendRequests.Add(bob.ID);
			FriendF.gAddFriend_UserID = PubF.CStr(anna.ID);
			FriendF.Prepare_FriendRequest();
			Owners.Answered(runner);
			Assert.Equal(TxtF.getMsg("Friend_AlreadyAdd", "Anna"), MsgBoxF.gMessage);
			Assert.Equal(new[] { bob.ID }, anna.FriendRequests);
		}
	}
}
