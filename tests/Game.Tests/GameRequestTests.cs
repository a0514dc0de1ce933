/*
 * Runs ProtoRequest against LocalHttpServer on port 80. The server reads the act from the query
 * and answers with an encoded common response. The login reply carries a mail push, so one request
 * must raise two events, and the session from that reply must go out as sid on the next request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Example;
using Spark;
using Xunit;

namespace Game.Tests
{
	/// <summary>ProtoRequest against a plain local listener on 127.0.0.1:80, which plays the game server.</summary>
	public class GameRequestTests : Scene
	{
		/// <summary>
		/// Wraps one encoded message, with the request act, the reply act and any pushes, into the
		/// common response body.
		/// </summary>
		static byte[] Reply(string reqAct, string act, byte[] info, params Protocol.S_Common_push[] push)
		{
			return Protocol.S_Common_response.Encode(reqAct, act, info, 0, push.ToList());
		}

		[Fact]
		public void RepliesAndPushesArriveAsEventsAndTheLoginSessionGoesOut()
		{
			using (var server = new LocalHttpServer(80, (request, response) =>
			{
				var act = HttpUtility.ParseQueryString(request.query)["act"];
				byte[] body;
				if (act == "C_Login_main")
				{
					var push = new Protocol.S_Common_push();
					push.act = "S_Mail_main";
					push.info = Protocol.S_Mail_main.Encode(new List<Protocol.Mail.Info>());
					body = Reply(act, "S_Login_main", Protocol.S_Login_main.Encode("session-7", 12, new List<Protocol.Login.Role>()), push);
				}
				else
				{
					var info = new Protocol.S_User_info();
					info.name = "digger";
					body = Reply(act, "S_User_info", info.GetBytes());
				}
				LocalHttpServer.Write(response, body);
			}))
			{
				var requests = new ProtoRequest();
				// The url has no scheme or port; the test relies on ProtoRequest reaching port 80,
				// where the server listens.
				requests.url = "127.0.0.1";
				var events = new List<ProtoEvent>();
				foreach (var act in new[] { "S_Login_main", "S_Mail_main", "S_User_info" })
					requests.AddEventListener<ProtoEvent>(act, events.Add, 0);

				requests.Send_C_Login_main("k");
				FramesUntil(() => events.Count == 2);
				Assert.Equal("session-7", ((Protocol.S_Login_main)events[0].message).sessionId);
				Assert.IsType<Protocol.S_Mail_main>(events[1].message);
				Assert.Equal("session-7", requests.session);

				requests.Send_C_User_info();
				FramesUntil(() => events.Count == 3);
				Assert.Equal("digger", ((Protocol.S_User_info)events[2].message).name);

				var seen = server.requests.ToArray();
				// The first query has an empty sid because no login reply has arrived yet.
				// C_User_info then goes out as a GET carrying the login session.
				Assert.Equal("?act=C_Login_main&sid=", seen[0].query);
				Assert.Equal("k", Protocol.C_Login_main.Decode(seen[0].body).klsso);
				Assert.Equal("?act=C_User_info&sid=session-7", seen[1].query);
				Assert.Equal("GET", seen[1].method);
			}
		}
	}
}
