// Stand-in of the game server: friends (F01 list, F03 invite, F05 accept, F06 unfriend or reject an invite).
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class User
	{
		public List<long> Friends = new List<long>();
		// Players whose friend invite to this player is not answered yet.
		public List<long> FriendRequests = new List<long>();
	}

	public partial class Server
	{
		// The client's own limit of friends (PubF.gUserMaxFriend).
		const int MaxFriend = 50;

		// FRIEND: UserID · FBID · Name · silks · this season · all seasons · cups · titles.
		static IEnumerable<object> FriendRec(User f) => Reply.Flat(f.ID, f.FBID, Reply.U(f.Name), f.Silks(), f.CurPoint, f.CurG1, f.CurG2, f.CurG3,
			f.INT, f.G1, f.G2, f.G3, f.First, f.Second, f.Third, f.Fourth, f.Lost, f.CupINT, f.CupG1, f.CupG2, f.CupG3,
			f.NoofFullWin, f.NoofTopTrainer, f.NoofTopHorse);

		// The daily event 11 counts the friends one has ("Have {0} friend(s)").
		static void Counted(params User[] users)
		{
			foreach (User u in users)
				if (u != null)
					u.Daily[11] = u.Friends.Count;
		}

		// RND · RND · VER · LANG · DEV · UID · PWD · LC · KEY · TIME → count · {1 FRIEND | 2 UserID FBID Name INT G1 G2 G3} · daily count 11 (friends) · coin.
		string F01(Request q)
		{
			if (Owner(q, 6, 7, 8, out string refusal) is not User u)
				return refusal;
			IEnumerable<object> friends = u.Friends.Select(State.UserByID).Where(f => f != null).SelectMany(f => new object[] { 1 }.Concat(FriendRec(f)));
			IEnumerable<object> asking = u.FriendRequests.Select(State.UserByID).Where(f => f != null).SelectMany(f => new object[] { 2, f.ID, f.FBID, Reply.U(f.Name), f.INT, f.G1, f.G2, f.G3 });
			return Reply.Ok(u.Friends.Count + u.FriendRequests.Count, friends, asking, u.Daily[11], u.Coin);
		}

		// RND · VER · LANG · DEV · RND · UID · PWD · LC · friend id · TRAN · KEY · TIME → name; the invited player gets a notice by mail.
		string F03(Request q)
		{
			if (Owner(q, 6, 7, 8, out string refusal) is not User u)
				return refusal;
			User f = State.UserByID(q.Num(9));
			if (f == null)
				return Reply.Err(1);
			if (f == u)
				return Reply.Err(6);
			if (u.Friends.Contains(f.ID))
				return Reply.Err(4, Reply.U(f.Name));
			if (f.FriendRequests.Contains(u.ID))
				return Reply.Err(5, Reply.U(f.Name));
			if (u.Friends.Count >= MaxFriend)
				return Reply.Err(3);
			if (f.Friends.Count + f.FriendRequests.Count >= MaxFriend)
				return Reply.Err(2, MaxFriend);
			f.FriendRequests.Add(u.ID);
			SendMail(f.ID, 1, u, "@Mail_FriendRequest@" + Reply.U(u.Name), "@Mail_FriendRequestText@" + Reply.U(u.Name) + "@" + u.ID);
			return Reply.Ok(Reply.U(f.Name));
		}

		// VER · RND · LANG · DEV · UID · PWD · LC · id of the player who invited · TRAN · KEY · TIME → FRIEND · daily count 11 · coin.
		string F05(Request q)
		{
			if (Owner(q, 5, 6, 7, out string refusal) is not User u)
				return refusal;
			User f = State.UserByID(q.Num(8));
			if (f == u)
				return Reply.Err(2);
			if (f == null || !u.FriendRequests.Contains(f.ID))
				return Reply.Err(1);
			if (u.Friends.Count >= MaxFriend)
				return Reply.Err(3);
			u.FriendRequests.Remove(f.ID);
			f.FriendRequests.Remove(u.ID);
			u.Friends.Add(f.ID);
			f.Friends.Add(u.ID);
			Counted(u, f);
			return Reply.Ok(FriendRec(f).ToList(), u.Daily[11], u.Coin);
		}

		// RND · VER · LANG · DEV · UID · PWD · LC · friend id · 1 to reject an invite · TRAN · RND · KEY · TIME → friends · invites.
		string F06(Request q)
		{
			if (Owner(q, 5, 6, 7, out string refusal) is not User u)
				return refusal;
			long id = q.Num(8);
			if (q.Num(9) == 1)
				u.FriendRequests.Remove(id);
			else if (u.Friends.Remove(id))
			{
				User f = State.UserByID(id);
				f?.Friends.Remove(u.ID);
				Counted(u, f);
			}
			return Reply.Ok(u.Friends.Count, u.FriendRequests.Count);
		}
	}
}
