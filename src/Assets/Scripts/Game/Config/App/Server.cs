/*
 * Plain record of one server's connection and status fields; only server_ip and
 * server_StrategyAddress start as empty strings rather than null.
 */
namespace Assets.Scripts.Game.Config.App
{
	public class Server
	{
		public string server_ip = string.Empty;
		public string server_StrategyAddress = string.Empty;
		public string url;
		public string serverState;
		public string serverName;
		public string requestClientVersion;
		public string openSound;
		public string recharge;
		public int server_port;
		public bool isSerVersionMatchCurrentClient;
	}
}
