// Stand-in of the game server: the bootstrap request (L01) that hands out this server's address and port.
namespace GameServer
{
	public partial class Server
	{
		// ServerIP · ServerCurPort · maintenance start · maintenance end (minutes) · status.
		string L01(Request q) => Reply.Ok(Address, FirstPort, 0, 0, 0);
	}
}
