/*
 * Tests the mail screen from the news menu: an owner's mail read and answered, a game mail fetched
 * from the server and kept in prefs, and a deleted mail that stays gone after reloading from
 * prefs. Row maps a mail type to its display row through the sort-number list.
 */
using System;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MailTests
	{
		// The list row (display rank) of the first mail of the given type.
		static int Row(int type)
		{
			// gMASSortNo maps each display row, from 1 up, to an index into the mail arrays; 0 is
			// returned when no mail of that type is listed.
			for (int i = 1; i < MailF.gMASSortNo.length; i++)
				if (PubF.ObjVal(MailF.gMASType[(int)PubF.ObjVal(MailF.gMASSortNo[i])]) == type)
					return i;
			return 0;
		}

		[Fact]
		public void MailFromAnOwnerIsReadAndAnswered()
		{
			Player.Runner runner = Play.Start();
			User anna = Play.Owner("Anna"), bob = Play.Owner("Bob");
			State s = Play.State;
			s.Mails.Add(new Mail { ID = s.NewID(), To = anna.ID, From = bob.ID, Type = 2, Title = "Race tomorrow?", Time = DateTime.Now });
			Play.LogIn(runner, anna);
			Play.News(runner, m => m.ButNews_Mail, "Mail");
			// With an owner's mail present the screen opens on 2; with only the server's game mail
			// it opens on 1.
			Assert.Equal(2, MailF.gMailScreen);
			Play.Click(runner, MailF.ButMASDetail[Row(2)]);
			Assert.Equal(MsgBoxF.StrAddEnter("Race tomorrow?"), MsgBoxF.gMessage);
			runner.Click(640, 360);
			Play.Click(runner, MailF.ButMASMail[Row(2)]);
			Assert.Equal("Bob", MsgBoxF.gInputBoxToUserName);
			runner.Type("Yes, at noon");
			Play.Click(runner, MsgBoxF.ButSend);
			Play.Answered(runner);
			Mail m = s.Mails.Find(x => x.To == bob.ID);
			Assert.Equal(("Yes, at noon", anna.ID), (m.Title, m.From));
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void GameMailIsReadFromTheServerAndKeptOnThePhone()
		{
			Player.Runner runner = Play.Start();
			User anna = Play.Owner("Anna");
			Play.LogIn(runner, anna);
			Play.News(runner, m => m.ButNews_Mail, "Mail");
			Assert.Equal(1, MailF.gMailScreen);
			// The array index is taken first so the same mail can be checked after LoadMailFromPP
			// rebuilds the lists.
			int mail = (int)PubF.ObjVal(MailF.gMASSortNo[Row(1)]);
			Play.Click(runner, MailF.ButMASDetail[Row(1)]);
			Play.Answered(runner);
			string text = Play.State.Mails[0].Text;
			Assert.Equal(text, MsgBoxF.gMessage);

			MailF.LoadMailFromPP();
			Assert.Equal(text, MailF.gMASText[mail]);
			Assert.Equal(1d, MailF.gMASStatus[mail]);
		}

		[Fact]
		public void DeletedMailIsGoneFromThePhone()
		{
			Player.Runner runner = Play.Start();
			User anna = Play.Owner("Anna");
			Play.LogIn(runner, anna);
			Play.News(runner, m => m.ButNews_Mail, "Mail");
			// Length 2 is one mail; after the delete only the unused slot 0 remains, and reloading
			// keeps it so.
			Assert.Equal(2, MailF.gMASID.length);
			Play.Click(runner, MailF.ButMASDelete[Row(1)]);
			Assert.Equal(1, MailF.gMASID.length);
			MailF.LoadMailFromPP();
			Assert.Equal(1, MailF.gMASID.length);
		}
	}
}
