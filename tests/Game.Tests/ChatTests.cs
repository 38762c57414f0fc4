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
			Player.Runner runner = Owners.Start("Setting", "Bob", out User bob);
			ChatRoom lobby = Server.Current.State.ChatRooms[0];
			lobby.Lines.Add(new ChatLine { Time = DateTime.Now.AddMinutes(-1).ToString("yyyyMMddHHmmss"), UserID = Owners.Register("Anna").ID, Name = "Anna", Text = "Hello all" });
			ChatF.ClearRoomList();
			ChatF.Start_Chat();
			Owners.Answered(runner);
			Assert.Equal("Lobby", ChatF.gRoomDesc[1]);
			Owners.Click(runner, (Rect)ChatF.ButRoomEnter[1]);
			Assert.True(Play.Until(runner, () => ChatF.gMsgText.length == 2));
			Assert.Equal("Hello all", ChatF.gMsgText[1]);
			runner.Type("Hi Anna");
			Owners.Click(runner, ChatF.ButChatSend);
			Assert.True(Play.Until(runner, () => ChatF.gMsgText.length == 3));
			Assert.Equal(("Bob", "Hi Anna"), (ChatF.gMsgUSR_Name[2], ChatF.gMsgText[2]));
			Assert.Equal("Hi Anna", lobby.Lines[1].Text);
			Assert.Empty(runner.Errors);
		}
	}
}
