/// <summary>
/// Lua bindings for the Utlis.Mathfx interpolation helpers. All arguments are read as floats or
/// Vector3 values in call order.
/// </summary>
public class Lua_Utlis_Mathfx : SLua.LuaObject {
	public Lua_Utlis_Mathfx() {
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			Utlis.Mathfx a = new Utlis.Mathfx();
			SLua.LuaObject.pushValue(l, (object)a);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Approx_s(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// The Vector3 form is tried before the float form. A call with three numbers fails
			// this test and falls through to the scalar overload.
			if (SLua.LuaObject.matchType(l, argc, 1, typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector3), typeof(float))) {
				UnityEngine.Vector3 a;
				// Vector3 arguments come in as value copies, so the helper cannot change the
				// caller's vectors.
				SLua.LuaObject.checkType(l, 1, out a);
				UnityEngine.Vector3 b;
				SLua.LuaObject.checkType(l, 2, out b);
				float c;
				SLua.LuaObject.checkType(l, 3, out c);
				bool d = Utlis.Mathfx.Approx(a, b, c);
				SLua.LuaObject.pushValue(l, d);
				return 1;
			} else if (SLua.LuaObject.matchType(l, argc, 1, typeof(float), typeof(float), typeof(float))) {
				float e;
				SLua.LuaObject.checkType(l, 1, out e);
				float f;
				SLua.LuaObject.checkType(l, 2, out f);
				float g;
				SLua.LuaObject.checkType(l, 3, out g);
				bool h = Utlis.Mathfx.Approx(e, f, g);
				SLua.LuaObject.pushValue(l, h);
				return 1;
			} else {
				// Any other argument shape, such as two numbers or mixed vector and number
				// arguments, raises this error.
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
			float a;
			SLua.LuaObject.checkType(l, 1, out a);
			float b;
			SLua.LuaObject.checkType(l, 2, out b);
			float c;
			SLua.LuaObject.checkType(l, 3, out c);
			// The three floats are forwarded in Lua order, with no clamping here. Any range limit
			// on the third value belongs to the helper itself.
			float d = Utlis.Mathfx.Berp(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Bounce_s(System.IntPtr l) {
		try {
			float a;
			SLua.LuaObject.checkType(l, 1, out a);
			float b = Utlis.Mathfx.Bounce(a);
			SLua.LuaObject.pushValue(l, b);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Clerp_s(System.IntPtr l) {
		try {
			float a;
			SLua.LuaObject.checkType(l, 1, out a);
			float b;
			SLua.LuaObject.checkType(l, 2, out b);
			float c;
			SLua.LuaObject.checkType(l, 3, out c);
			float d = Utlis.Mathfx.Clerp(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Coserp_s(System.IntPtr l) {
		try {
			float a;
			SLua.LuaObject.checkType(l, 1, out a);
			float b;
			SLua.LuaObject.checkType(l, 2, out b);
			float c;
			SLua.LuaObject.checkType(l, 3, out c);
			float d = Utlis.Mathfx.Coserp(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Hermite_s(System.IntPtr l) {
		try {
			float a;
			SLua.LuaObject.checkType(l, 1, out a);
			float b;
			SLua.LuaObject.checkType(l, 2, out b);
			float c;
			SLua.LuaObject.checkType(l, 3, out c);
			float d = Utlis.Mathfx.Hermite(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Lerp_s(System.IntPtr l) {
		try {
			float a;
			SLua.LuaObject.checkType(l, 1, out a);
			float b;
			SLua.LuaObject.checkType(l, 2, out b);
			float c;
			SLua.LuaObject.checkType(l, 3, out c);
			float d = Utlis.Mathfx.Lerp(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int NearestPoint_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a;
			SLua.LuaObject.checkType(l, 1, out a);
			UnityEngine.Vector3 b;
			SLua.LuaObject.checkType(l, 2, out b);
			UnityEngine.Vector3 c;
			SLua.LuaObject.checkType(l, 3, out c);
			// Forwards the three points in Lua call order, so callers must keep the same argument
			// order the helper expects.
			UnityEngine.Vector3 d = Utlis.Mathfx.NearestPoint(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int NearestPointStrict_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a;
			SLua.LuaObject.checkType(l, 1, out a);
			UnityEngine.Vector3 b;
			SLua.LuaObject.checkType(l, 2, out b);
			UnityEngine.Vector3 c;
			SLua.LuaObject.checkType(l, 3, out c);
			// Same argument order as NearestPoint; any difference in the result comes from the
			// helper itself, since this binding adds nothing.
			UnityEngine.Vector3 d = Utlis.Mathfx.NearestPointStrict(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Sinerp_s(System.IntPtr l) {
		try {
			float a;
			SLua.LuaObject.checkType(l, 1, out a);
			float b;
			SLua.LuaObject.checkType(l, 2, out b);
			float c;
			SLua.LuaObject.checkType(l, 3, out c);
			float d = Utlis.Mathfx.Sinerp(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SmoothStep_s(System.IntPtr l) {
		try {
			float a;
			SLua.LuaObject.checkType(l, 1, out a);
			float b;
			SLua.LuaObject.checkType(l, 2, out b);
			float c;
			SLua.LuaObject.checkType(l, 3, out c);
			float d = Utlis.Mathfx.SmoothStep(a, b, c);
			SLua.LuaObject.pushValue(l, d);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the helpers under "Utlis.Mathfx". Each name added here is visible to Lua scripts.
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
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(Utlis.Mathfx));
	}
}
