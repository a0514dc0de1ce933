/*
 * Builds a BoosterCard from its database config: the config's PowerData JSON is parsed into a
 * table, and SpecialPowerFactory turns that table into the card's power at the clamped level.
 */
using System.Collections.Generic;
using System.Collections;
using MiniJSON;
using static Databases;

public static class BoosterCardFactory
{
	public static BoosterCard Create( string cardId, int level )
	{
		// Level is clamped to 1..10; for example, 0 becomes 1 and 12 becomes 10.
		if( level < 1 )		{ level = 1; }
		if( level > 10 )	{ level = 10; }
        var config = BoosterCardDB.GetConfig( cardId );
		var map = Json.Deserialize( config.PowerData ) as Hashtable;

		if( config.ID != "invalid" ) {
			if( map.ContainsKey( "ComboCardIds" ) ) {
				var comboCards		= JsonUtil.ExtractArrayList( map, "ComboCardIds", new ArrayList() );
				string[] comboIdList	= ( string[] )comboCards.ToArray( typeof( string ) );
				var comboList			= new List<BoosterCard>();

				foreach( var comboId in comboIdList ) {
					var card = Create( comboId, level );
					
					if( null != card )
						comboList.Add( card );
				}
			}

			var special = SpecialPowerFactory.Create( level, map );
			
			return new BoosterCard(cardId, level, special);
		}
		// Reached only when the config's ID is "invalid"; callers get BoosterCard.Invalid rather
		// than null.
		UnityEngine.Debug.LogWarning( "Unknown or invalid card type: " + cardId );
		
		return BoosterCard.Invalid;
	}
}
