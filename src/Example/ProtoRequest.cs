/*
 * Sends named requests to a game server over HTTP and turns its replies into events. Each Send_
 * method encodes its arguments with the Protocol type of the same name and passes the bytes and
 * that name to Request, which posts them to a URL built from url, the name and the session.
 * Callback decodes the shared response envelope. It then dispatches the main reply, and every
 * message pushed along with it, as ProtoEvents keyed by their act name. session is set only by a
 * login reply, so url must be set and a login sent before other requests can carry a session id.
 */
using System.Collections.Generic;



namespace Example
{
	/// <summary>
	/// Inherits HasEventListener and DispatchEvent from Spark.EventDispatcher, so callers subscribe
	/// by reply act name, such as "S_Login_main", to receive decoded replies.
	/// </summary>
	public class ProtoRequest:Spark.EventDispatcher
	{
		public string url {get; set;}

		/// <summary>
		/// Stays null until Callback decodes a login reply, and only Callback can change it; every
		/// request reads its current value at send time.
		/// </summary>
		public string session {get; private set;}

		
		/// <summary>
		/// Every Send_ method follows this shape: the request name string and the Protocol encoder
		/// must match, because the name becomes the act query value the server routes on.
		/// </summary>
		public void Send_C_Arena_main()
		{
  			Request("C_Arena_main", Protocol.C_Arena_main.Encode ());
		}
		public void Send_C_Arena_challenge()
		{
  			Request("C_Arena_challenge", Protocol.C_Arena_challenge.Encode ());
		}
		public void Send_C_Arena_checkResult(List<string> warInfo)
		{
  			// The list is handed to the encoder as given; its contents and order are whatever the
  			// caller's battle record holds.
  			Request("C_Arena_checkResult", Protocol.C_Arena_checkResult.Encode (warInfo));
		}
		public void Send_C_Arena_lottery()
		{
  			Request("C_Arena_lottery", Protocol.C_Arena_lottery.Encode ());
		}
		public void Send_C_Arena_ranks()
		{
  			Request("C_Arena_ranks", Protocol.C_Arena_ranks.Encode ());
		}
		public void Send_C_Babel_main()
		{
  			Request("C_Babel_main", Protocol.C_Babel_main.Encode ());
		}
		public void Send_C_Babel_reset()
		{
  			Request("C_Babel_reset", Protocol.C_Babel_reset.Encode ());
		}
		public void Send_C_Babel_checkResult(string trophies)
		{
  			Request("C_Babel_checkResult", Protocol.C_Babel_checkResult.Encode (trophies));
		}
		public void Send_C_Babel_buyReset()
		{
  			Request("C_Babel_buyReset", Protocol.C_Babel_buyReset.Encode ());
		}
		public void Send_C_Boss_main()
		{
  			Request("C_Boss_main", Protocol.C_Boss_main.Encode ());
		}
		public void Send_C_Boss_inspire(List<int> type)
		{
  			Request("C_Boss_inspire", Protocol.C_Boss_inspire.Encode (type));
		}
		public void Send_C_Boss_clearCd()
		{
  			Request("C_Boss_clearCd", Protocol.C_Boss_clearCd.Encode ());
		}
		public void Send_C_Boss_checkResult(List<string> warInfo)
		{
  			Request("C_Boss_checkResult", Protocol.C_Boss_checkResult.Encode (warInfo));
		}
		public void Send_C_Boss_challengeEnd()
		{
  			Request("C_Boss_challengeEnd", Protocol.C_Boss_challengeEnd.Encode ());
		}
		public void Send_C_Boss_lottery()
		{
  			Request("C_Boss_lottery", Protocol.C_Boss_lottery.Encode ());
		}
		public void Send_C_Boss_ranks()
		{
  			Request("C_Boss_ranks", Protocol.C_Boss_ranks.Encode ());
		}
		public void Send_C_Compound_fuse(int id, int num)
		{
  			Request("C_Compound_fuse", Protocol.C_Compound_fuse.Encode (id, num));
		}
		public void Send_C_DailyTask_main()
		{
  			Request("C_DailyTask_main", Protocol.C_DailyTask_main.Encode ());
		}
		public void Send_C_DailyTask_award(int id)
		{
  			Request("C_DailyTask_award", Protocol.C_DailyTask_award.Encode (id));
		}
		public void Send_C_Equipment_main()
		{
  			Request("C_Equipment_main", Protocol.C_Equipment_main.Encode ());
		}
		public void Send_C_Equipment_info(int id)
		{
  			Request("C_Equipment_info", Protocol.C_Equipment_info.Encode (id));
		}
		public void Send_C_Equipment_equip(List<int> id, int heroId)
		{
  			Request("C_Equipment_equip", Protocol.C_Equipment_equip.Encode (id, heroId));
		}
		public void Send_C_Equipment_strength(int id, int automatic)
		{
  			Request("C_Equipment_strength", Protocol.C_Equipment_strength.Encode (id, automatic));
		}
		public void Send_C_Equipment_upGrade(int id)
		{
  			Request("C_Equipment_upGrade", Protocol.C_Equipment_upGrade.Encode (id));
		}
		public void Send_C_Equipment_dismantling(List<int> ids)
		{
  			Request("C_Equipment_dismantling", Protocol.C_Equipment_dismantling.Encode (ids));
		}
		public void Send_C_Friend_friends()
		{
  			Request("C_Friend_friends", Protocol.C_Friend_friends.Encode ());
		}
		public void Send_C_Friend_presentee()
		{
  			Request("C_Friend_presentee", Protocol.C_Friend_presentee.Encode ());
		}
		public void Send_C_Friend_apply(List<int> ids)
		{
  			Request("C_Friend_apply", Protocol.C_Friend_apply.Encode (ids));
		}
		public void Send_C_Friend_delFriends(List<int> ids)
		{
  			Request("C_Friend_delFriends", Protocol.C_Friend_delFriends.Encode (ids));
		}
		public void Send_C_Friend_claim(List<int> ids)
		{
  			Request("C_Friend_claim", Protocol.C_Friend_claim.Encode (ids));
		}
		public void Send_C_Fund_main(int id)
		{
  			Request("C_Fund_main", Protocol.C_Fund_main.Encode (id));
		}
		public void Send_C_Fund_award()
		{
  			Request("C_Fund_award", Protocol.C_Fund_award.Encode ());
		}
		public void Send_C_Gate_main()
		{
  			Request("C_Gate_main", Protocol.C_Gate_main.Encode ());
		}
		public void Send_C_Gate_challenge(int id)
		{
  			Request("C_Gate_challenge", Protocol.C_Gate_challenge.Encode (id));
		}
		public void Send_C_Gate_checkResult(List<string> warInfo)
		{
  			Request("C_Gate_checkResult", Protocol.C_Gate_checkResult.Encode (warInfo));
		}
		public void Send_C_Gate_lottery(string recordId)
		{
  			Request("C_Gate_lottery", Protocol.C_Gate_lottery.Encode (recordId));
		}
		public void Send_C_Gate_mopUp(int id)
		{
  			Request("C_Gate_mopUp", Protocol.C_Gate_mopUp.Encode (id));
		}
		public void Send_C_Hero_getHeroes()
		{
  			Request("C_Hero_getHeroes", Protocol.C_Hero_getHeroes.Encode ());
		}
		public void Send_C_Item_main()
		{
  			Request("C_Item_main", Protocol.C_Item_main.Encode ());
		}
		public void Send_C_Item_combine(int id)
		{
  			Request("C_Item_combine", Protocol.C_Item_combine.Encode (id));
		}
		public void Send_C_Item_useItem(int id, int num, int objId)
		{
  			Request("C_Item_useItem", Protocol.C_Item_useItem.Encode (id, num, objId));
		}
		public void Send_C_Jigsaw_main()
		{
  			Request("C_Jigsaw_main", Protocol.C_Jigsaw_main.Encode ());
		}
		public void Send_C_Jigsaw_refresh()
		{
  			Request("C_Jigsaw_refresh", Protocol.C_Jigsaw_refresh.Encode ());
		}
		public void Send_C_Jigsaw_challenge(int gateId)
		{
  			Request("C_Jigsaw_challenge", Protocol.C_Jigsaw_challenge.Encode (gateId));
		}
		/// <summary>
		/// The reply to this request is what fills session, so it must complete before
		/// session-bound requests are meaningful.
		/// </summary>
		public void Send_C_Login_main(string klsso)
		{
  			Request("C_Login_main", Protocol.C_Login_main.Encode (klsso));
		}
		public void Send_C_Lottery_roll(int type)
		{
  			Request("C_Lottery_roll", Protocol.C_Lottery_roll.Encode (type));
		}
		public void Send_C_Mail_main()
		{
  			Request("C_Mail_main", Protocol.C_Mail_main.Encode ());
		}
		public void Send_C_Mail_read(int id, int type)
		{
  			Request("C_Mail_read", Protocol.C_Mail_read.Encode (id, type));
		}
		public void Send_C_Online_award()
		{
  			Request("C_Online_award", Protocol.C_Online_award.Encode ());
		}
		public void Send_C_Pillage_getChallengers(int itemId)
		{
  			Request("C_Pillage_getChallengers", Protocol.C_Pillage_getChallengers.Encode (itemId));
		}
		public void Send_C_Pillage_challenge(int id, int type, int itemId)
		{
  			Request("C_Pillage_challenge", Protocol.C_Pillage_challenge.Encode (id, type, itemId));
		}
		public void Send_C_Pillage_prize()
		{
  			Request("C_Pillage_prize", Protocol.C_Pillage_prize.Encode ());
		}
		public void Send_C_Pillage_getReports()
		{
  			Request("C_Pillage_getReports", Protocol.C_Pillage_getReports.Encode ());
		}
		public void Send_C_Pillage_avoidWar()
		{
  			Request("C_Pillage_avoidWar", Protocol.C_Pillage_avoidWar.Encode ());
		}
		public void Send_C_Shop_getCommodities()
		{
  			Request("C_Shop_getCommodities", Protocol.C_Shop_getCommodities.Encode ());
		}
		public void Send_C_Shop_purchase(int id, int num)
		{
  			Request("C_Shop_purchase", Protocol.C_Shop_purchase.Encode (id, num));
		}
		public void Send_C_SignIn_main()
		{
  			Request("C_SignIn_main", Protocol.C_SignIn_main.Encode ());
		}
		public void Send_C_SignIn_award()
		{
  			Request("C_SignIn_award", Protocol.C_SignIn_award.Encode ());
		}
		public void Send_C_User_init(string name, int icon)
		{
  			Request("C_User_init", Protocol.C_User_init.Encode (name, icon));
		}
		public void Send_C_User_info()
		{
  			Request("C_User_info", Protocol.C_User_info.Encode ());
		}
		public void Send_C_User_setName(string name)
		{
  			Request("C_User_setName", Protocol.C_User_setName.Encode (name));
		}
		public void Send_C_User_setIcon(string icon)
		{
  			Request("C_User_setIcon", Protocol.C_User_setIcon.Encode (icon));
		}
		public void Send_C_User_buyPveHp(int num, int gold)
		{
  			Request("C_User_buyPveHp", Protocol.C_User_buyPveHp.Encode (num, gold));
		}

		/// <summary>
		/// Public, so a caller can post any act with bytes it encoded itself; all requests share
		/// one Callback, so replies are told apart only by the act inside the decoded response.
		/// </summary>
		public void Request(string msgType, byte[] message)
		{
			Spark.HTTPRequest.Post(string.Format("http://{0}:{1}/?act={2}&sid={3}", url, 80,msgType, session), message, Callback);
		}

		
		/// <summary>
		/// Handles every reply the same way, whatever request produced it, and routes it by the act
		/// field the server puts in the envelope.
		/// </summary>
		private void Callback(Spark.HTTPRequest.HTTPResponse response)
		{
			// The envelope carries the reply act, its still-encoded info bytes, and a push list of
			// further act/info pairs from the server.
			var res = Protocol.S_Common_response.Decode (response.bytes);
			// A common-return reply is decoded but not dispatched, so listeners for the request's
			// own reply act receive nothing in this case.
			if(res.act == ProtoEvent.S_COMMON_RETURN)
			{
				//deal return error msg
				var msg = Protocol.S_Common_return.Decode(res.info);
			}
			else
			{
				// The login reply opens the session that later requests carry.
				if(res.act == "S_Login_main")
				{
					// Stored before dispatch, so an S_Login_main listener that sends a follow-up
					// request already has the new session in its URL.
					session = Protocol.S_Login_main.Decode(res.info).sessionId;
				}
				// Decoding happens only when someone listens, so acts without a listener are
				// skipped at no decode cost.
				if(HasEventListener(res.act))
				{
					DispatchEvent (new ProtoEvent(res.act, Protocol.Decode(res.act, res.info)));
				}
				// Pushed messages are dispatched after the main reply, in list order, and whether
				// or not the main act had a listener.
				foreach (var item in res.push)
				{
					if(HasEventListener(item.act))
					{
						DispatchEvent (new ProtoEvent(item.act, Protocol.Decode(item.act, item.info)));
					}
				}
			}
		}
	}
}
