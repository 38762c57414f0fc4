// Stand-in of the game server: the chatrooms (MSG03 room list, MSG04 say something, MSG05 what was said since).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	// Flag: the room's flag picture (LN_0 … LN_30); GroupID: the group whose room it is, 0 for everyone.
	public class ChatRoom
	{
		public int No, Flag;
		public string Desc = "";
		public long GroupID;
		public List<ChatLine> Lines = new List<ChatLine>();
	}

	// Time as yyyyMMddHHmmss, which the client cuts into its month/day hour:minute heading and compares as text.
	public class ChatLine
	{
		public string Time = "", Name = "", Text = "";
		public long UserID, GroupID;
		public int TopTrainer, TopHorse, G1;
	}

	public partial class State
	{
		public List<ChatRoom> ChatRooms = new List<ChatRoom>();

		void SeedChat()
		{
			ChatRooms.Add(new ChatRoom { No = 1, Flag = 1, Desc = "Lobby" });
			ChatRooms.Add(new ChatRoom { No = 2, Flag = 2, Desc = "Racing talk" });
			ChatRooms.Add(new ChatRoom { No = 3, Flag = 3, Desc = "Breeding" });
		}
	}

	public partial class Server
	{
		// LANG · KEY · TIME → count · {RoomNo · Desc · Flag · GroupID}.
		string MSG03(Request q) => Reply.Ok(State.ChatRooms.Count, State.ChatRooms.SelectMany(r => new object[] { r.No, Reply.U(r.Desc), r.Flag, r.GroupID }));

		// RoomNo · last time seen · UID · name · top trainer · top horse · G1 · text · KEY · TIME → the lines since, as MSG05.
		string MSG04(Request q)
		{
			ChatRoom r = State.ChatRooms.Find(x => x.No == q.Num(1));
			if (r == null)
				return Reply.Err(1);
			r.Lines.Add(new ChatLine { Time = DateTime.Now.ToString("yyyyMMddHHmmss"), UserID = q.Num(3), GroupID = State.UserByID(q.Num(3))?.GroupID ?? 0, Name = q.Text(4),
				TopTrainer = (int)q.Num(5), TopHorse = (int)q.Num(6), G1 = (int)q.Num(7), Text = q.Text(8) });
			return Since(r, q[2]);
		}

		// RoomNo · last time seen · KEY · TIME → the lines since.
		string MSG05(Request q) => State.ChatRooms.Find(x => x.No == q.Num(1)) is ChatRoom r ? Since(r, q[2]) : Reply.Err(1);

		// {Time · UserID · GroupID · Name · top trainer · top horse · G1 · Text} of each line after the time.
		static string Since(ChatRoom r, string time) => Reply.Ok(r.Lines.Where(l => string.CompareOrdinal(l.Time, time) > 0)
			.SelectMany(l => new object[] { l.Time, l.UserID, l.GroupID, Reply.U(l.Name), l.TopTrainer, l.TopHorse, l.G1, Reply.U(l.Text) }));
	}
}
