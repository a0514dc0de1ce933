/// <summary>
/// Exposes the static math helpers of Utlis.Mathfx to Lua through SLua. Each wrapper reads its
/// float or Vector3 arguments from the Lua stack by position, calls the C# method and pushes its
/// single result, returning 1 so Lua receives it. Approx is the one overloaded entry and picks its
/// C# form by testing argument types. reg registers all wrappers under the type table
/// "Utlis.Mathfx" and then attaches the constructor; exceptions become Lua errors carrying the
/// exception text.
/// </summary>
public class Lua_Utlis_Mathfx : SLua.LuaObject {
	public Lua_Utlis_Mathfx() {
	}
	/// <summary>
	/// Bound as the constructor in reg; pushes one new Utlis.Mathfx and returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			Utlis.Mathfx o = new Utlis.Mathfx();
			SLua.LuaObject.pushValue(l, (object)o);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Approx_s(System.IntPtr l) {
		try {
			// The argument count is read only so matchType can compare it with each candidate
			// signature below.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// The Vector3 signature is tested first; Approx(v1, v2, 0.01) with two vectors takes
			// this branch, while three plain numbers fail it and fall to the float check.
			if (SLua.LuaObject.matchType(l, argc, 1, typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector3), typeof(float))) {
				UnityEngine.Vector3 a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				UnityEngine.Vector3 a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				float a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				bool ret = Utlis.Mathfx.Approx(a1, a2, a3);
				SLua.LuaObject.pushValue(l, ret);
				return 1;
			} else if (SLua.LuaObject.matchType(l, argc, 1, typeof(float), typeof(float), typeof(float))) {
				float a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				float a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				float a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				bool ret = Utlis.Mathfx.Approx(a1, a2, a3);
				SLua.LuaObject.pushValue(l, ret);
				return 1;
			} else {
				// Reached when neither signature matches, such as a vector in position 1 and a
				// number in position 2; nothing is pushed and 0 is returned.
				LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			}
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Berp_s(System.IntPtr l) {
		try {
			float a1;
			// The three numbers are forwarded in the order Lua passed them; Berp and the other
			// three-float wrappers below keep that same positional mapping.
			SLua.LuaObject.checkType(l, 1, out a1);
			float a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			float ret = Utlis.Mathfx.Berp(a1, a2, a3);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Bounce_s(System.IntPtr l) {
		try {
			float a1;
			// Reads only one number, unlike the three-argument wrappers around it.
			SLua.LuaObject.checkType(l, 1, out a1);
			float ret = Utlis.Mathfx.Bounce(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Clerp_s(System.IntPtr l) {
		try {
			float a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			float a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			float ret = Utlis.Mathfx.Clerp(a1, a2, a3);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Coserp_s(System.IntPtr l) {
		try {
			float a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			float a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			float ret = Utlis.Mathfx.Coserp(a1, a2, a3);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Hermite_s(System.IntPtr l) {
		try {
			float a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			float a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			float ret = Utlis.Mathfx.Hermite(a1, a2, a3);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Lerp_s(System.IntPtr l) {
		try {
			float a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			float a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			float ret = Utlis.Mathfx.Lerp(a1, a2, a3);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int NearestPoint_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			// All three positions must hold Vector3 values; they go to NearestPoint in the same
			// order.
			SLua.LuaObject.checkType(l, 1, out a1);
			UnityEngine.Vector3 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UnityEngine.Vector3 a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			UnityEngine.Vector3 ret = Utlis.Mathfx.NearestPoint(a1, a2, a3);
			// Vector3 has its own pushValue overload, so no cast is needed here, unlike the
			// (object) cast used for the constructor result.
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int NearestPointStrict_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			UnityEngine.Vector3 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UnityEngine.Vector3 a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			UnityEngine.Vector3 ret = Utlis.Mathfx.NearestPointStrict(a1, a2, a3);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Sinerp_s(System.IntPtr l) {
		try {
			float a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			float a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			float ret = Utlis.Mathfx.Sinerp(a1, a2, a3);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SmoothStep_s(System.IntPtr l) {
		try {
			float a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			float a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			float ret = Utlis.Mathfx.SmoothStep(a1, a2, a3);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Adds each wrapper to the table opened by getTypeTable; createTypeMetatable stays last so
	/// every member is in place before the type is finished.
	/// </summary>
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "Utlis.Mathfx");
		SLua.LuaObject.addMember(l, Approx_s);
		SLua.LuaObject.addMember(l, Berp_s);
		SLua.LuaObject.addMember(l, Bounce_s);
		SLua.LuaObject.addMember(l, Clerp_s);
		SLua.LuaObject.addMember(l, Coserp_s);
		SLua.LuaObject.addMember(l, Hermite_s);
		SLua.LuaObject.addMember(l, Lerp_s);
		SLua.LuaObject.addMember(l, NearestPoint_s);
		SLua.LuaObject.addMember(l, NearestPointStrict_s);
		SLua.LuaObject.addMember(l, Sinerp_s);
		SLua.LuaObject.addMember(l, SmoothStep_s);
		// Links the "Utlis.Mathfx" table with the C# type and the constructor wrapper so that Lua
		// can create instances.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(Utlis.Mathfx));
	}
}
