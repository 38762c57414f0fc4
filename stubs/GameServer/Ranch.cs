// Stand-in of the game server: the ranch's requests.
namespace GameServer
{
	public partial class Server
	{
		// B16: RND VER LANG DEV UID PWD LC TRAN; one more place on the breeding farm for gRanchAddBornSpaceCoin coins.
		string B16(Request q)
		{
			User u = Owner(q, 5, 6, 7, out string refusal);
			if (u == null)
				return refusal;
			if (u.Coin < PubF.gRanchAddBornSpaceCoin)
				return Reply.Err(1, u.Coin);
			u.Spend(State, PubF.gRanchAddBornSpaceCoin);
			u.MaxBornHorse++;
			return Reply.Ok(u.Coin, u.MaxBornHorse);
		}
	}
}
