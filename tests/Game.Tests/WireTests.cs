/*
 * Feeds hand-built replies into NetProcessF.ReceiveProcess and checks the parsed globals, the key
 * check and the refusal handling. It also checks that PubF.EncodeStr and DecodeStr give back the
 * original text.
 */
using System;
using Xunit;

namespace Game.Tests
{
	// A reply as NetF receives it, read by NetProcessF.ReceiveProcess and the request's parser.
	public class WireTests
	{
		static string S => PubF.gSep;

		static void Receive(string code, string key, string payload)
		{
			// The body is the key, a date a minute ahead, the current date, then the payload,
			// joined by gSep and encoded. The reply is the code, the body and the gInd terminator.
			string body = PubF.EncodeStr(key + S + PubF.DateToStr(DateTime.Now.AddMinutes(1)) + S + PubF.DateToStr(DateTime.Now) + S + payload);
			NetF.gNetReceiveStr = code + S + body + PubF.gInd;
			NetProcessF.ReceiveProcess(code, 0);
		}

		[Fact]
		public void ReplyIsSplitAndReadByPositionWithHexText()
		{
			Play.Start();
			NetProcessF.gConnectType = "MSG03";
			NetProcessF.gConnectCheckKey = "KEY";
			// After an empty first field, 2 is the room count, followed by four fields per room:
			// room 7 with its converted name and group 0, then room 9, Lobby, with group 3. Slot 0
			// makes the length 3.
			Receive("MSG03", "KEY", "" + S + "2" + S + "7" + S + PubF.gStrToUTF8("賽馬會") + S + "1" + S + "0" + S + "9" + S + "Lobby" + S + "0" + S + "3" + S);
			Assert.Equal(3, ChatF.gRoomNo.length);
			Assert.Equal(7f, ChatF.gRoomNo[1]);
			Assert.Equal("賽馬會", ChatF.gRoomDesc[1]);
			Assert.Equal("Lobby", ChatF.gRoomDesc[2]);
			Assert.Equal(3f, ChatF.gRoomGroupID[2]);
			Assert.False(NetProcessF.gConnectRetry);
		}

		[Fact]
		public void ReplyWithAnotherKeyIsATransferError()
		{
			Play.Start();
			NetProcessF.gConnectRetry = false;
			NetProcessF.gConnectType = "MSG03";
			NetProcessF.gConnectCheckKey = "KEY";
			// The key differs from gConnectCheckKey, so the reply is rejected and gConnectRetry is
			// set.
			Receive("MSG03", "OTHER", "" + S + "0" + S);
			Assert.True(NetProcessF.gConnectRetry);
		}

		[Fact]
		public void RefusalShowsItsMessageWithTheValuePutIn()
		{
			Play.Start();
			NetProcessF.gConnectType = "U06";
			NetProcessF.gConnectCheckKey = "KEY";
			// A U06B reply starting with E is a refusal; its value 7 becomes PubF.gCoin and fills
			// the User_NoCoin message.
			Receive("U06B", "KEY", "E" + S + "1" + S + "7" + S);
			Assert.Equal(7, PubF.gCoin);
			Assert.True(MsgBoxF.gShowMsgBox);
			Assert.Equal(TxtF.getMsg("User_NoCoin", "7"), MsgBoxF.gMessage);
			Assert.Contains("7", MsgBoxF.gMessage);
		}

		[Fact]
		public void EncodedTextComesBackWhole()
		{
			string text = "U01" + S + "名字" + S + "x\u0004y" + S;
			string wire = PubF.EncodeStr(text);
			// The encoded text holds neither the separator nor the terminator, so it can sit
			// inside a reply, and it decodes back with its CJK and control characters intact.
			Assert.DoesNotContain(S, wire, StringComparison.Ordinal);
			Assert.DoesNotContain(PubF.gInd, wire, StringComparison.Ordinal);
			Assert.False(wire.StartsWith("N "));
			Assert.Equal(text, PubF.DecodeStr(wire));
		}
	}
}
