/// <summary>
/// Exposes the static helpers of Utlis.GameUtlis to Lua scripts through SLua. Each wrapper reads
/// its arguments from the Lua stack by position, calls the matching C# method, pushes any result
/// back and returns how many values it left for Lua. reg builds the Lua type table named
/// "Utlis.GameUtlis", adds every wrapper to it and then attaches the constructor and metatable.
/// AddChild and SetActive each serve several C# overloads and pick one by argument count or types.
/// Any exception raised while reading arguments or running a helper becomes a Lua error carrying
/// the exception text.
/// </summary>
public class Lua_Utlis_GameUtlis : SLua.LuaObject {
	public Lua_Utlis_GameUtlis() {
	}
	/// <summary>
	/// Bound as the constructor in reg; creates one Utlis.GameUtlis and returns 1 so Lua receives
	/// that single instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			Utlis.GameUtlis o = new Utlis.GameUtlis();
			SLua.LuaObject.pushValue(l, (object)o);
			return 1;
		} catch (System.Exception e) {
			// A managed exception is not allowed to cross into the native Lua caller, so it is
			// reported as a Lua error whose message is the full exception string, stack trace
			// included.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveToParent_s(System.IntPtr l) {
		try {
			UnityEngine.Transform a1;
			// Lua stack positions are 1-based, so argument 1 becomes a1 and argument 2 becomes a2,
			// in the order MoveToParent takes them.
			SLua.LuaObject.checkType<UnityEngine.Transform>(l, 1, out a1);
			UnityEngine.Transform a2;
			SLua.LuaObject.checkType<UnityEngine.Transform>(l, 2, out a2);
			Utlis.GameUtlis.MoveToParent(a1, a2);
			// MoveToParent returns nothing, so 0 tells Lua that no values were pushed.
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsUseSdk_s(System.IntPtr l) {
		try {
			// No Lua arguments are read; the C# method runs on every call and its answer is pushed
			// as one boolean.
			bool ret = Utlis.GameUtlis.IsUseSdk();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsDebug_s(System.IntPtr l) {
		try {
			bool ret = Utlis.GameUtlis.IsDebug();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsIos_s(System.IntPtr l) {
		try {
			bool ret = Utlis.GameUtlis.IsIos();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsAndroid_s(System.IntPtr l) {
		try {
			bool ret = Utlis.GameUtlis.IsAndroid();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetBound_s(System.IntPtr l) {
		try {
			UnityEngine.Transform a1;
			SLua.LuaObject.checkType<UnityEngine.Transform>(l, 1, out a1);
			UnityEngine.Bounds ret = Utlis.GameUtlis.GetBound(a1);
			// Bounds is a struct, so the (object) cast boxes a copy and selects the general
			// pushValue overload; Lua receives that copy, not a link to any live bounds.
			SLua.LuaObject.pushValue(l, (object)ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsNull_s(System.IntPtr l) {
		try {
			UnityEngine.Object a1;
			// Typed as UnityEngine.Object, so any Unity object can be passed, not only GameObjects
			// or components.
			SLua.LuaObject.checkType<UnityEngine.Object>(l, 1, out a1);
			bool ret = Utlis.GameUtlis.IsNull(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SubStrRemoveWhites_s(System.IntPtr l) {
		try {
			string a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			string ret = Utlis.GameUtlis.SubStrRemoveWhites(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsWhiteSpace_s(System.IntPtr l) {
		try {
			char a1;
			// checkType converts the Lua value to a single char, so the wrapper tests one
			// character per call.
			SLua.LuaObject.checkType<char>(l, 1, out a1);
			bool ret = Utlis.GameUtlis.IsWhiteSpace(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Destroy_s(System.IntPtr l) {
		try {
			UnityEngine.Object a1;
			SLua.LuaObject.checkType<UnityEngine.Object>(l, 1, out a1);
			Utlis.GameUtlis.Destroy(a1);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddChild_s(System.IntPtr l) {
		try {
			// lua_gettop gives the number of arguments Lua passed; it drives which AddChild
			// overload is called.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			if (argc == 1) {
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
				UnityEngine.GameObject ret = Utlis.GameUtlis.AddChild(a1);
				// Casting to UnityEngine.Object makes overload resolution pick the pushValue form
				// for Unity objects rather than the plain object form.
				SLua.LuaObject.pushValue(l, (UnityEngine.Object)ret);
				return 1;
			} else if (SLua.LuaObject.matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(UnityEngine.GameObject))) {
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
				UnityEngine.GameObject a2;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 2, out a2);
				UnityEngine.GameObject ret = Utlis.GameUtlis.AddChild(a1, a2);
				SLua.LuaObject.pushValue(l, (UnityEngine.Object)ret);
				return 1;
			} else if (SLua.LuaObject.matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(bool))) {
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
				bool a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				UnityEngine.GameObject ret = Utlis.GameUtlis.AddChild(a1, a2);
				SLua.LuaObject.pushValue(l, (UnityEngine.Object)ret);
				return 1;
			} else {
				// Reached when neither the single-argument count nor either type list matches;
				// nothing is pushed and the method returns 0.
				LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			}
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetLayer_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Utlis.GameUtlis.SetLayer(a1, a2);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetActiveChildren_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
			bool a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Utlis.GameUtlis.SetActiveChildren(a1, a2);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetLocalRotationChildren_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
			UnityEngine.Quaternion a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Utlis.GameUtlis.SetLocalRotationChildren(a1, a2);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetActiveSelf_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
			bool a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Utlis.GameUtlis.SetActiveSelf(a1, a2);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetActive_s(System.IntPtr l) {
		try {
			// Only the argument count is checked here, unlike AddChild: two arguments call the
			// two-parameter SetActive, three call the three-parameter form, and the types are left
			// to checkType.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			if (argc == 2) {
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
				bool a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				Utlis.GameUtlis.SetActive(a1, a2);
				return 0;
			} else if (argc == 3) {
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a1);
				bool a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				bool a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				Utlis.GameUtlis.SetActive(a1, a2, a3);
				return 0;
			} else {
				// Any count other than 2 or 3, for example SetActive(go) with one argument, ends
				// here.
				LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			}
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateTextureFromAtlas_s(System.IntPtr l) {
		try {
			UnityEngine.Texture2D a1;
			SLua.LuaObject.checkType<UnityEngine.Texture2D>(l, 1, out a1);
			UnityEngine.Rect a2;
			SLua.LuaObject.checkType<UnityEngine.Rect>(l, 2, out a2);
			UnityEngine.Texture2D ret = Utlis.GameUtlis.CreateTextureFromAtlas(a1, a2);
			SLua.LuaObject.pushValue(l, (UnityEngine.Object)ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateTextureFromSprite_s(System.IntPtr l) {
		try {
			UnityEngine.Sprite a1;
			SLua.LuaObject.checkType<UnityEngine.Sprite>(l, 1, out a1);
			UnityEngine.Texture2D ret = Utlis.GameUtlis.CreateTextureFromSprite(a1);
			SLua.LuaObject.pushValue(l, (UnityEngine.Object)ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetOffsetAndScaleFromSprite_s(System.IntPtr l) {
		try {
			UnityEngine.Material a1;
			SLua.LuaObject.checkType<UnityEngine.Material>(l, 1, out a1);
			string a2;
			// Arguments must arrive in the order material, string, sprite; the string is passed
			// through unchanged as the second SetOffsetAndScaleFromSprite argument.
			SLua.LuaObject.checkType(l, 2, out a2);
			UnityEngine.Sprite a3;
			SLua.LuaObject.checkType<UnityEngine.Sprite>(l, 3, out a3);
			Utlis.GameUtlis.SetOffsetAndScaleFromSprite(a1, a2, a3);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetImageColorEnable_s(System.IntPtr l) {
		try {
			UnityEngine.UI.Image a1;
			SLua.LuaObject.checkType<UnityEngine.UI.Image>(l, 1, out a1);
			bool a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Utlis.GameUtlis.SetImageColorEnable(a1, a2);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the wrappers in the given Lua state; the addMember calls fill the table opened by
	/// getTypeTable, so any new wrapper has to be added between that call and createTypeMetatable.
	/// </summary>
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "Utlis.GameUtlis");
		SLua.LuaObject.addMember(l, MoveToParent_s);
		SLua.LuaObject.addMember(l, IsUseSdk_s);
		SLua.LuaObject.addMember(l, IsDebug_s);
		SLua.LuaObject.addMember(l, IsIos_s);
		SLua.LuaObject.addMember(l, IsAndroid_s);
		SLua.LuaObject.addMember(l, GetBound_s);
		SLua.LuaObject.addMember(l, IsNull_s);
		SLua.LuaObject.addMember(l, SubStrRemoveWhites_s);
		SLua.LuaObject.addMember(l, IsWhiteSpace_s);
		SLua.LuaObject.addMember(l, Destroy_s);
		SLua.LuaObject.addMember(l, AddChild_s);
		SLua.LuaObject.addMember(l, SetLayer_s);
		SLua.LuaObject.addMember(l, SetActiveChildren_s);
		SLua.LuaObject.addMember(l, SetLocalRotationChildren_s);
		SLua.LuaObject.addMember(l, SetActiveSelf_s);
		SLua.LuaObject.addMember(l, SetActive_s);
		SLua.LuaObject.addMember(l, CreateTextureFromAtlas_s);
		SLua.LuaObject.addMember(l, CreateTextureFromSprite_s);
		SLua.LuaObject.addMember(l, SetOffsetAndScaleFromSprite_s);
		SLua.LuaObject.addMember(l, SetImageColorEnable_s);
		// Attaches constructor as the function Lua calls to create an instance and ties the table
		// to the C# type Utlis.GameUtlis; it comes last because it finishes the table the
		// addMember calls filled.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(Utlis.GameUtlis));
	}
}
