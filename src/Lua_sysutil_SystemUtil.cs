/// <summary>
/// Exposes two static helpers of sysutil.SystemUtil to Lua through SLua: one returns a Hashtable,
/// the other takes a string and returns nothing. reg registers both under "sysutil.SystemUtil" with
/// the constructor; exceptions become Lua errors.
/// </summary>
public class Lua_sysutil_SystemUtil : SLua.LuaObject {
	public Lua_sysutil_SystemUtil() {
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			sysutil.SystemUtil o = new sysutil.SystemUtil();
			SLua.LuaObject.pushValue(l, (object)o);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int hashTable_s(System.IntPtr l) {
		try {
			System.Collections.Hashtable ret = sysutil.SystemUtil.hashTable();
			// The Hashtable is pushed through the general object overload of pushValue.
			SLua.LuaObject.pushValue(l, (object)ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int copy_s(System.IntPtr l) {
		try {
			string a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			sysutil.SystemUtil.copy(a1);
			// copy has no result, so 0 tells Lua no values were pushed.
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "sysutil.SystemUtil");
		SLua.LuaObject.addMember(l, hashTable_s);
		SLua.LuaObject.addMember(l, copy_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(sysutil.SystemUtil));
	}
}
