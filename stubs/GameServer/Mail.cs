// Stand-in of the game server: mail (M01 new mail, M02 text of a mail, M03 a player's mail to another).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	// Type 1 from the game (To 0: to every player), 2 from a player, 3 from a group. A mail with a Text is read through M02.
	public class Mail
	{
		public long ID, To, From;
		public int Type;
		public string Title = "", Text = "";
		public DateTime Time;
	}

	public partial class State
	{
		public List<Mail> Mails = new List<Mail>();

		void SeedMail() => Mails.Add(new Mail { ID = NewID(), Type = 1, Time = DateTime.Now, Title = "Welcome to the stable", Text = "A welcome gift is waiting for you in the gift box." });
	}

	public partial class Server
	{
		void SendMail(long to, int type, User from, string title, string text = "") =>
			State.Mails.Add(new Mail { ID = State.NewID(), To = to, From = type == 1 ? 0 : from.ID, Type = type, Title = title, Text = text, Time = DateTime.Now });

		// RND · VER · LANG · DEV · RND · UID · PWD · LC · last system, user, group mail ids · KEY · TIME
		// → more · new system, user, group mail · count · {ID · seconds from now · Type · Title · has text · FromUserID · FromUserName}.
		string M01A(Request q)
		{
			if (Owner(q, 6, 7, 8, out string refusal) is not User u)
				return refusal;
			List<Mail> l = State.Mails.Where(m => (m.To == u.ID || m.To == 0) && m.Type >= 1 && m.Type <= 3 && m.ID > q.Num(8 + m.Type)).ToList();
			return Reply.Ok(0, l.Count(m => m.Type == 1), l.Count(m => m.Type == 2), l.Count(m => m.Type == 3), l.Count,
				l.SelectMany(m => new object[] { m.ID, (long)(m.Time - DateTime.Now).TotalSeconds, m.Type, Reply.U(m.Title), m.Text == "" ? 0 : 1, m.From, Reply.U(State.UserByID(m.From)?.Name) }));
		}

		// VER · RND · RND · RND · LANG · DEV · mail id · KEY · TIME → text.
		string M02A(Request q) => State.Mails.Find(m => m.ID == q.Num(7)) is Mail m ? Reply.Ok(Reply.U(m.Text)) : Reply.Err(1);

		// VER · LANG · DEV · UID · PWD · LC · to user id · text · KEY · TIME.
		string M03A(Request q)
		{
			if (Owner(q, 4, 5, 6, out string refusal) is not User u)
				return refusal;
			if (State.UserByID(q.Num(7)) == null)
				return Reply.Err(2);
			SendMail(q.Num(7), 2, u, q.Text(8));
			return Reply.Ok();
		}
	}
}
