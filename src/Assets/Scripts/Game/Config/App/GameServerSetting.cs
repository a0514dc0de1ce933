/*
 * Holds Server entries keyed by string; GetAllServers returns this same dictionary, not a copy.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Game.Config.App
{
	public class GameServerSetting
	{
		public Dictionary<string, Server> servers = new Dictionary<string, Server> ();

		public Dictionary<string, Server> GetAllServers {
			get {
				return this.servers;
			}
		}
	}
}
