/*
 * Drives the chat screen end to end: a line is put straight into the server's first room, Bob logs
 * in, enters that room and reads the line, then sends his own and finds it both on screen and in
 * the server's room.
 */
using System;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ChatTests
	{
		[Fact]
		public void LineSaidInARoomIsReadBackWithTheOthers()
		{
			Player.Runner runner = Play.Start();
			User bob = Play.Owner("Bob");
			ChatRoom lobby = Play.State.ChatRooms[0];
			lobby.Lines.Add(new ChatLine { Time = DateTime.Now.AddMinutes(-1).ToString("yyyyMMddHHmmss"), UserID = Play.Owner("Anna").ID, Name = "Anna", Text = "Hello all" });
			Play.LogIn(runner, bob);
			Play.Click(runner, Play.Screen<MainScrF>().ButChat);
			Play.Answered(runner);
			Assert.Equal("Lobby", ChatF.gRoomDesc[1]);
			Play.Click(runner, ChatF.ButRoomEnter[1]);
			// The message arrays are read from slot 1, so a length of 2 means one line shown, and
			// 3 means Bob's line has been added.
			Assert.True(Play.Until(runner, () => ChatF.gMsgText.length == 2));
			Assert.Equal("Hello all", ChatF.gMsgText[1]);
			runner.Type("Hi Anna");
			Play.Click(runner, ChatF.ButChatSend);
			Assert.True(Play.Until(runner, () => ChatF.gMsgText.length == 3));
			Assert.Equal(("Bob", "Hi Anna"), (ChatF.gMsgUSR_Name[2], ChatF.gMsgText[2]));
			Assert.Equal("Hi Anna", lobby.Lines[1].Text);
			Assert.Empty(runner.Errors);
		}
	}
}
