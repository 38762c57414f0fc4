/*
 * Drives the group screen mostly by positions and drawn labels rather than named rect fields: Tap
 * finds a drawn texture or label by name, Button hits the right-hand column, Yes confirms a
 * question box. Each test builds its groups and users straight into the server State, logs a user
 * in through Open, then uses Wait until the expected screen value holds and no request is running.
 * Checks compare UserGroupF's values with the server's Group and User records. The fresh server
 * state already holds groups named Golden Gallop and Silver Stirrup, which the list and challenge
 * tests rely on.
 */
using System.Linq;
using GameServer;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The group screen (UserGroupF) as the news menu's group button opens it (N01), for players registered in the server's state.
	public class GroupTests
	{
		/// <summary>
		/// A property, so it always reads the State that Play.Start put in place for the current
		/// test.
		/// </summary>
		static State S => Play.State;

		// A group of Amy's with Bob in it (and Credits of its own).
		static Group AmyAndBob(out User amy, out User bob, long credits = 3000)
		{
			amy = Play.Owner("Amy");
			bob = Play.Owner("Bob");
			// The group's own credits default to 3000, a known figure for the gift tests to
			// subtract from: 3000 - 500 leaves 2500.
			Group g = S.NewGroup("Amy Team", amy, credits, 5);
			S.AddMember(g, bob, 0);
			return g;
		}

		// The player logs in and opens the group screen from the news menu (N01).
		static void Open(Runner r, User u)
		{
			Play.LogIn(r, u);
			Play.News(r, m => m.ButNews_Group, "UserGroup");
		}

		// The member list (N08).
		static void Members(Runner r)
		{
			Tap(r, "UR_btn_detail");
			Wait(r, () => UserGroupF.gUserGroupInfo == 3);
		}

		// From the member list's page of credits and coin, the leader's gift to the member other than himself.
		static void GiftTo(Runner r, string credits)
		{
			Members(r);
			// Four presses of the second side button move the member list on to its credits and
			// coin page, where the gift button is drawn.
			for (int i = 0; i < 4; i++)
				Button(r, 2);
			Tap(r, "UG_btn_gift");
			r.Type(credits);
		}

		static void Wait(Runner r, System.Func<bool> done)
		{
			// On timeout the assertion's message carries the runner's errors followed by the
			// message box text.
			Assert.True(Play.Until(r, () => done() && !NetProcessF.gNetProcessStart), string.Join("\n", r.Errors) + MsgBoxF.gMessage);
			// Three more frames let the answered state be drawn before the next Tap or Drew reads
			// Host.Drawn.
			r.Frames(3);
		}

		// Clicks the middle of the last drawn texture or label of that name (the one on top).
		static void Tap(Runner r, string name, int back = 0)
		{
			// Host.Drawn is in drawing order, so reversing it puts the topmost match first; back
			// counts further down, so back 1 picks the second-to-last drawn match.
			Play.Click(r, Host.Drawn.Where(d => d.Text == name).Reverse().ElementAt(back).Rect);
		}

		// The buttons down the right side of the screen (PubF.gLButton1-7).
		static void Button(Runner r, int slot) => r.Click(1220, 50 + 100 * (slot - 1));

		/// <summary>
		/// Clicks the point where the question box's yes button is drawn, used after oust, quit,
		/// hand-over and withdraw prompts.
		/// </summary>
		static void Yes(Runner r) => r.Click(1039, 666);

		[Fact]
		public void PlayerCreatesAGroupAndLeadsIt()
		{
			Runner r = Play.Start();
			User amy = Play.Owner("Amy");
			amy.G1 = 3;
			Open(r, amy);
			Assert.Equal(0, UserGroupF.gUserGroupInfo);
			Assert.True(Play.Drew("Golden Gallop"));
			Button(r, 3);
			r.Type("Amy Team");
			Tap(r, "PT_btn_yes");
			Wait(r, () => PubF.gGRPID != 0);
			Assert.Equal(9, PubF.gGRPPosition);
			Assert.True(Play.Drew("Amy Team"));
			Assert.Equal(amy.ID, S.GroupByID(PubF.gGRPID).Leader);
			// A group made on screen starts with the server's GroupStartCredits, not the credits
			// AmyAndBob passes.
			Assert.Equal(S.GroupStartCredits, UserGroupF.gGroupInfo_Credits);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void NameOfAnotherGroupIsRefused()
		{
			Runner r = Play.Start();
			User amy = Play.Owner("Amy");
			amy.G1 = 3;
			Open(r, amy);
			Button(r, 3);
			r.Type("Golden Gallop");
			Tap(r, "PT_btn_yes");
			Wait(r, () => MsgBoxF.gShowMsgBox);
			Assert.Equal(TxtF.getMsg("Group_NameExists"), MsgBoxF.gMessage);
			Assert.Equal(0, PubF.gGRPID);
		}

		[Fact]
		public void PlayerAsksToJoinAGroup()
		{
			Runner r = Play.Start();
			User bob = Play.Owner("Bob");
			Open(r, bob);
			// back 1 picks the second-to-last drawn PT_btn_yes, the one the test expects to send
			// the join request to Golden Gallop.
			Tap(r, "PT_btn_yes", 1);
			// Length 2 leaves one row, slot 0 unused, and that row is Silver Stirrup.
			Wait(r, () => UserGroupF.gGroupList_ID.length == 2);
			Assert.Contains(bob.ID, S.Groups.Single(g => g.Name == "Golden Gallop").Requests);
			Assert.Equal("Silver Stirrup", UserGroupF.gGroupList_Name[1]);
		}

		[Fact]
		public void LeaderAcceptsARequest()
		{
			Runner r = Play.Start();
			User amy = Play.Owner("Amy"), bob = Play.Owner("Bob");
			Group g = S.NewGroup("Amy Team", amy, 0, 0);
			g.Requests.Add(bob.ID);
			Open(r, amy);
			Button(r, 3);
			// Side button 3 opens view 2, where Bob's request is listed.
			Wait(r, () => UserGroupF.gUserGroupInfo == 2);
			Assert.True(Play.Drew("Bob"));
			Tap(r, "PT_btn_yes");
			// A member count of 2 is Amy and Bob once the request is accepted.
			Wait(r, () => UserGroupF.gGroupInfo_Member == 2);
			Assert.Equal(g.ID, bob.GroupID);
			Assert.Empty(g.Requests);
		}

		[Fact]
		public void LeaderRefusesARequest()
		{
			Runner r = Play.Start();
			User amy = Play.Owner("Amy"), bob = Play.Owner("Bob");
			Group g = S.NewGroup("Amy Team", amy, 0, 0);
			g.Requests.Add(bob.ID);
			Open(r, amy);
			Button(r, 3);
			Wait(r, () => UserGroupF.gUserGroupInfo == 2);
			Tap(r, "PT_btn_no");
			// Refusing clears the request without making Bob a member.
			Wait(r, () => UserGroupF.gGroupInfo_InviteMember == 0);
			Assert.Empty(g.Requests);
			Assert.Equal(0, bob.GroupID);
		}

		[Fact]
		public void LeaderWritesTheNotice()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out _);
			Open(r, amy);
			Tap(r, "UG_btn_edit");
			r.Type("Meet at Sha Tin");
			Play.Click(r, MsgBoxF.ButSend);
			Wait(r, () => UserGroupF.gGroupInfo_PrivateNotice == "Meet at Sha Tin");
			Assert.Equal("Meet at Sha Tin", g.Notice);
			Assert.True(Play.Drew("Meet at Sha Tin"));
		}

		[Fact]
		public void MemberListShowsEveryMember()
		{
			Runner r = Play.Start();
			AmyAndBob(out User amy, out _);
			Open(r, amy);
			Members(r);
			Assert.True(Play.Drew("Amy"));
			Assert.True(Play.Drew("Bob"));
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void LeaderOustsAMember()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out User bob);
			Open(r, amy);
			Members(r);
			Tap(r, "PT_btn_no");
			Yes(r);
			// A member count of 1 leaves only Amy after the oust is confirmed.
			Wait(r, () => UserGroupF.gGroupInfo_Member == 1);
			Assert.Equal(0, bob.GroupID);
			Assert.Single(g.Members);
		}

		[Fact]
		public void MemberQuitsTheGroup()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out _, out User bob);
			Open(r, bob);
			Button(r, 2);
			Yes(r);
			// gGRPID returning to 0 shows the client has left the group.
			Wait(r, () => PubF.gGRPID == 0);
			Assert.Equal(TxtF.getMsg("Group_QuitAlready"), MsgBoxF.gMessage);
			Assert.Equal(0, bob.GroupID);
			Assert.Single(g.Members);
		}

		[Fact]
		public void OustedMemberIsToldWhenHeActs()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out _, out User bob);
			Open(r, bob);
			// Bob is removed on the server only after his screen has loaded, so the client still
			// holds the group ID until the next request answers with Group_QuitAlready.
			S.RemoveMember(g, bob);
			Tap(r, "UR_btn_detail");
			Wait(r, () => MsgBoxF.gShowMsgBox);
			Assert.Equal(TxtF.getMsg("Group_QuitAlready"), MsgBoxF.gMessage);
			Assert.Equal(0, PubF.gGRPID);
		}

		[Fact]
		public void LeaderGivesAMemberTheGroupsCredits()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out User bob);
			Open(r, amy);
			GiftTo(r, "500");
			Tap(r, "PT_btn_yes");
			// 3000 less the 500 given leaves 2500 on screen; Bob ends with the starting credits
			// plus 500, and his member record's CreditsOut holds the 500.
			Wait(r, () => UserGroupF.gGroupInfo_Credits == 2500);
			Assert.Equal(S.StartCredits + 500, bob.Credits);
			Assert.Equal(500, g.Members.Single(m => m.UserID == bob.ID).CreditsOut);
		}

		[Fact]
		public void GiftOverTheGroupsCreditsIsRefused()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out User bob, 9000);
			Open(r, amy);
			GiftTo(r, "4000");
			// The group's credits went down on the server since the screen showed them.
			g.Credits = 3000;
			// The screen showed 9000, so the client lets 4000 through; the server checks against
			// 3000 and refuses, naming 3000 in the message.
			Tap(r, "PT_btn_yes");
			Wait(r, () => MsgBoxF.gShowMsgBox);
			Assert.Equal(TxtF.getMsg("Group_CreditsNotEnough", "3000"), MsgBoxF.gMessage);
			Assert.Equal(S.StartCredits, bob.Credits);
		}

		[Fact]
		public void LeaderHandsTheLeadToAMember()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out User bob);
			Open(r, amy);
			Members(r);
			// Tapping Bob's label selects him before side button 3 hands over the lead.
			Tap(r, "Bob");
			Button(r, 3);
			Yes(r);
			// Needs both Amy's position falling to 0 and the member list refreshing.
			Wait(r, () => PubF.gGRPPosition == 0 && UserGroupF.gGroupInfo_GroupMemberRefresh);
			Assert.Equal(bob.ID, g.Leader);
			Assert.Equal(0, amy.GroupPosition);
			Assert.Equal("Bob", UserGroupF.gGroupInfo_UserName);
		}

		[Fact]
		public void LeaderClearsTheGIChampionshipRecord()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out _);
			// Each member gets fourteen distinct values so the clear is visible: afterwards the
			// first three read 0 and the fourth, 7, is kept.
			g.Members.ForEach(m => m.Stats = new[] { 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17 });
			Open(r, amy);
			Members(r);
			Button(r, 4);
			Yes(r);
			Wait(r, () => UserGroupF.gGroupInfo_GroupMemberRefresh);
			Assert.Equal(0f, UserGroupF.gGroupMember_G3_G1[1]);
			Assert.Equal(new[] { 0, 0, 0, 7 }, g.Members[0].Stats.Take(4));
		}

		[Fact]
		public void LeaderEntersTheGroupChampionship()
		{
			// Waits first, so no race start falls inside the entry.
			Play.ClearOfRaceStart();
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out _);
			Open(r, amy);
			Button(r, 4);
			Wait(r, () => UserGroupF.gUserGroupInfo == 6);
			Button(r, 3);
			Tap(r, "UG_btn_civil_war_timer");
			Wait(r, () => UserGroupF.gGroupInfo_ChampIn_Count != 0 && UserGroupF.gGroupChampIn_UserID.length == 3);
			// The server records the entry at the client's race count plus 6.
			Assert.Equal(RaceF.gRAICount + 6, g.ChampInCount);
			Assert.True(Play.Drew("Bob"));
		}

		[Fact]
		public void LeaderWithdrawsTheGroupChampionship()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out _);
			// Sets ChampInCount from the current race slot and the races per list, so the group
			// shows as entered when the screen opens.
			g.ChampInCount = (User.RaceSlot(System.DateTime.Now) - 1) / RaceF.gNoofRaceList + 2;
			Open(r, amy);
			Button(r, 4);
			Wait(r, () => UserGroupF.gUserGroupInfo == 6);
			Assert.True(Play.Drew("Bob"));
			Button(r, 3);
			Yes(r);
			Wait(r, () => UserGroupF.gGroupInfo_ChampIn_Count == 0);
			Assert.Equal(0, g.ChampInCount);
			Assert.False(Play.Drew("Bob"));
		}

		// The list of challenges, then one of the group's own: time, stake, members.
		[Fact]
		public void LeaderChallengesTheOtherGroups()
		{
			Play.ClearOfRaceStart();
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out User bob);
			Open(r, amy);
			Button(r, 5);
			Wait(r, () => UserGroupF.gUserGroupInfo == 8);
			Assert.True(Play.Drew("Golden Gallop"));
			Button(r, 3);
			// Of the drawn UG_btn_civil_war_timer buttons, back 5 picks the sixth counted from the
			// topmost.
			Tap(r, "UG_btn_civil_war_timer", 5);
			Tap(r, "PT_btn_yes");
			// The picker opens with Amy and Bob, a length of 3 with slot 0 unused.
			Wait(r, () => UserGroupF.gGroupChampFightSelectMember && UserGroupF.gGroupMember_UserID.length == 3);
			Tap(r, "Bob");
			Button(r, 2);
			Yes(r);
			Wait(r, () => UserGroupF.gGroupChampFight_RaceCount.length == 3);
			GroupFight f = S.GroupFights.Single(x => x.Group1 == g.ID);
			// The fight is set at the race count plus 1, with a stake of 1000 and Bob alone on the
			// first side.
			Assert.Equal(RaceF.gRAICount + 1, f.RaceCount);
			Assert.Equal(1000, f.Credits);
			Assert.Equal(new[] { bob.ID }, f.Members1);
			Assert.Equal(f.RaceCount, UserGroupF.gGroupInfo_ChampFight_Count);
		}

		[Fact]
		public void LeaderTakesUpAChallengeAndSeesBothSides()
		{
			Runner r = Play.Start();
			Group g = AmyAndBob(out User amy, out _);
			Open(r, amy);
			Button(r, 5);
			Wait(r, () => UserGroupF.gUserGroupInfo == 8);
			Tap(r, "PT_btn_yes");
			Wait(r, () => UserGroupF.gGroupChampFightSelectMember && UserGroupF.gGroupMember_UserID.length == 3);
			// The picker's rows show the members alone, none of the fight list's stake (1000) beside them.
			int picker = Host.Drawn.FindLastIndex(d => d.Text == TxtF.getMsg("Group_ChampFightRegister6Member"));
			Assert.DoesNotContain(Host.Drawn.Skip(picker), d => d.Text == "PT_top_bar_no_0");
			Tap(r, "Amy");
			Button(r, 2);
			Yes(r);
			Wait(r, () => UserGroupF.gGroupInfo_ChampFight_Count != 0);
			// Taking up the challenge puts Amy's group on the second side of the only fight.
			Assert.Equal(g.ID, S.GroupFights.Single().Group2);
			Button(r, 2);
			Wait(r, () => UserGroupF.gUserGroupInfo == 9);
			// View 9 shows both groups' names and the members of each side.
			Assert.True(Play.Drew("Golden Gallop") && Play.Drew("Amy Team"));
			Assert.True(Play.Drew("Ann") && Play.Drew("Ben") && Play.Drew("Amy"));
		}

		// A member of neither side of a fight detail is passed over whole.
		[Fact]
		public void FightDetailSkipsAMemberOfNeitherSide()
		{
			Play.Start();
			string S_ = PubF.gSep;
			// Each member entry is its group, ID, an empty field, name and ten fields of 1, every
			// field followed by gSep.
			string member(long grp, long id, string name) => grp + S_ + id + S_ + "" + S_ + name + S_ + string.Concat(Enumerable.Repeat("1" + S_, 10));
			// X belongs to group 7, which matches neither 1 nor 2 in the header, so its entry is
			// skipped and Ann and Cid each fill slot 1 of their side.
			NetProcessF.Result_GroupChampFightDetail(S_ + "9" + S_ + "100" + S_ + "0" + S_ + "1" + S_ + "A" + S_ + "2" + S_ + "B" + S_ + "3" + S_
				+ member(7, 70, "X") + member(1, 10, "Ann") + member(2, 20, "Cid"));
			Assert.Equal("Ann", UserGroupF.gChampFightDetail_USR_Name_1[1]);
			Assert.Equal(20, UserGroupF.gChampFightDetail_USR_ID_2[1]);
		}

		[Fact]
		public void MessageOnTheBoardIsReadByAnotherMember()
		{
			Runner r = Play.Start();
			AmyAndBob(out User amy, out User bob);
			Open(r, amy);
			Button(r, 7);
			Wait(r, () => UserGroupF.gUserGroupInfo == 4);
			r.Type("See you at the races");
			Tap(r, "PT_btn_yes");
			// An emptied send buffer shows the post was answered.
			Wait(r, () => UserGroupF.gMessageSendStr == "");
			UserGroupF.ClearMessage();
			// Clearing the board and both timestamps makes Bob's screen load the messages afresh
			// instead of reusing Amy's copy in the shared static state.
			UserGroupF.gMessage_UpdateDateTime = UserGroupF.gMessage_RefreshDateTime = "";
			Open(r, bob);
			Button(r, 7);
			Wait(r, () => Play.Drew("See you at the races"));
			// The author line is the name, two spaces, then the update time the client holds.
			Assert.True(Play.Drew("Amy  " + UserGroupF.gMessage_UpdateDateTime));
		}
	}
}
