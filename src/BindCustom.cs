/*
 * Registers the game's Lua bindings in one Lua state by calling each generated binding class's reg
 * with the state pointer, in the listed order.
 */
using System;

/// <summary>
/// Registers every Lua binding in the state, parents before children, as SLua's generated binder does.
/// </summary>
public static class BindCustom
{
	public static void Bind(IntPtr l)
	{
		// A type is only reachable from Lua here when it has a reg line in this list, which spans
		// game, manager, utility, Spark, pooling and UI event types.
		Lua_Assets_Game_Scripts_Main.reg(l);
		Lua_Manager_MessageObject.reg(l);
		Lua_sysutil_Bitwise.reg(l);
		Lua_sysutil_SystemUtil.reg(l);
		Lua_Utlis_Mathfx.reg(l);
		Lua_Spark_SparkTools.reg(l);
		Lua_Spark_External_SparkSDKUtil.reg(l);
		Lua_Spark_EventDispatcher.reg(l);
		Lua_Spark_HTTPRequest.reg(l);
		Lua_Spark_HTTPLoader.reg(l);
		Lua_Spark_TCPSocket.reg(l);
		Lua_Spark_Compression.reg(l);
		Lua_Spark_Assets.reg(l);
		Lua_Spark_FileUtil.reg(l);
		Lua_Spark_SparkViewManager.reg(l);
		Lua_Utlis_GameUtlis.reg(l);
		Lua_Spark_External_SparkSDK.reg(l);
		Lua_PathologicalGames_PoolManager.reg(l);
		Lua_Spark_UICellTrigger.reg(l);
		Lua_Spark_UIScrollViewCell.reg(l);
		Lua_Spark_ToggleButton.reg(l);
		Lua_EventSystem_EventTriggerListener.reg(l);
	}
}
