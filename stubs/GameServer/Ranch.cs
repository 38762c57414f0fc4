// Stand-in of the game server: the ranch's requests.
namespace GameServer
{
	public partial class Server
	{
		// B16: RND VER LANG DEV UID PWD LC TRAN; one more place on the breeding farm for gRanchAddBornSpaceCoin coins.
		string B16(Request q)
		{
			User u = Who(q, 5, 6);
			if (u == null)
				return Reply.Status("P");
			if (u.Coin < PubF.gRanchAddBornSpaceCoin)
				return Reply.Err(1, u.Coin);
			u.Spend(State, PubF.gRanchAddBornSpaceCoin);
			u.MaxBornHorse++;
			return Reply.Ok(u.Coin, u.MaxBornHorse);
		}
	}
}
