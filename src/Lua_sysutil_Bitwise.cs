/// <summary>
/// Exposes the integer bit operations of sysutil.Bitwise to Lua through SLua. Each wrapper reads
/// one or two int arguments by position, calls the static method and pushes one int result,
/// returning 1. reg registers the five wrappers under "sysutil.Bitwise" and attaches the
/// constructor; exceptions become Lua errors carrying the exception text.
/// </summary>
public class Lua_sysutil_Bitwise : SLua.LuaObject {
	public Lua_sysutil_Bitwise() {
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			sysutil.Bitwise o = new sysutil.Bitwise();
			SLua.LuaObject.pushValue(l, (object)o);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int band_s(System.IntPtr l) {
		try {
			int a1;
			// Lua numbers are read as int by checkType, so operands and results stay within the
			// 32-bit int range of the C# methods.
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			int ret = sysutil.Bitwise.band(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int bnot_s(System.IntPtr l) {
		try {
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			// bnot is the only single-operand wrapper; it reads position 1 alone.
			int ret = sysutil.Bitwise.bnot(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int bor_s(System.IntPtr l) {
		try {
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			int ret = sysutil.Bitwise.bor(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int lshift_s(System.IntPtr l) {
		try {
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			// Shift operands are not interchangeable, so Lua must pass them in the order lshift
			// takes them: position 1 as its first parameter, position 2 as its second.
			int ret = sysutil.Bitwise.lshift(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int rshift_s(System.IntPtr l) {
		try {
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			int ret = sysutil.Bitwise.rshift(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Adds each wrapper between getTypeTable and createTypeMetatable so they all land in the
	/// "sysutil.Bitwise" table.
	/// </summary>
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "sysutil.Bitwise");
		SLua.LuaObject.addMember(l, band_s);
		SLua.LuaObject.addMember(l, bnot_s);
		SLua.LuaObject.addMember(l, bor_s);
		SLua.LuaObject.addMember(l, lshift_s);
		SLua.LuaObject.addMember(l, rshift_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(sysutil.Bitwise));
	}
}
