/// <summary>
/// Registers the static members of Utlis.GameUtlis with the Lua state. Every binding reads its
/// arguments by stack position (1 is the first Lua argument) and returns the number of values it
/// pushed.
/// </summary>
public class Lua_Utlis_GameUtlis : SLua.LuaObject {
	public Lua_Utlis_GameUtlis() {
	}
	/// <summary>
	/// Marked for native callback so it can be handed to the Lua runtime as a plain function
	/// pointer on ahead-of-time compiled platforms.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			Utlis.GameUtlis a = new Utlis.GameUtlis();
			SLua.LuaObject.pushValue(l, (object)a);
			return 1;
		} catch (System.Exception e) {
			// Managed exceptions must not cross into native Lua code, so each one is turned into a
			// Lua error carrying the full exception text.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			// Only reached if luaL_error returns; the value is there to satisfy the compiler.
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveToParent_s(System.IntPtr l) {
		try {
			UnityEngine.Transform a;
			// checkType raises a Lua error if the argument is not a Transform, and that error is
			// reported through the catch below.
			SLua.LuaObject.checkType<UnityEngine.Transform>(l, 1, out a);
			UnityEngine.Transform b;
			SLua.LuaObject.checkType<UnityEngine.Transform>(l, 2, out b);
			Utlis.GameUtlis.MoveToParent(a, b);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsUseSdk_s(System.IntPtr l) {
		try {
			bool a = Utlis.GameUtlis.IsUseSdk();
			SLua.LuaObject.pushValue(l, a);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsDebug_s(System.IntPtr l) {
		try {
			bool a = Utlis.GameUtlis.IsDebug();
			SLua.LuaObject.pushValue(l, a);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsIos_s(System.IntPtr l) {
		try {
			bool a = Utlis.GameUtlis.IsIos();
			SLua.LuaObject.pushValue(l, a);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsAndroid_s(System.IntPtr l) {
		try {
			bool a = Utlis.GameUtlis.IsAndroid();
			SLua.LuaObject.pushValue(l, a);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetBound_s(System.IntPtr l) {
		try {
			UnityEngine.Transform a;
			SLua.LuaObject.checkType<UnityEngine.Transform>(l, 1, out a);
			UnityEngine.Bounds b = Utlis.GameUtlis.GetBound(a);
			// Bounds is a struct, so casting it to object pushes a boxed copy; later changes to it
			// on the Lua side do not affect any transform.
			SLua.LuaObject.pushValue(l, (object)b);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsNull_s(System.IntPtr l) {
		try {
			UnityEngine.Object a;
			// Checks for a UnityEngine.Object and not for a Lua nil, so the check is made against
			// Unity's own notion of a destroyed object.
			SLua.LuaObject.checkType<UnityEngine.Object>(l, 1, out a);
			bool b = Utlis.GameUtlis.IsNull(a);
			SLua.LuaObject.pushValue(l, b);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SubStrRemoveWhites_s(System.IntPtr l) {
		try {
			string a;
			SLua.LuaObject.checkType(l, 1, out a);
			string b = Utlis.GameUtlis.SubStrRemoveWhites(a);
			SLua.LuaObject.pushValue(l, b);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsWhiteSpace_s(System.IntPtr l) {
		try {
			char a;
			// The Lua value must convert to a single char; a longer string does not match this
			// parameter.
			SLua.LuaObject.checkType<char>(l, 1, out a);
			bool b = Utlis.GameUtlis.IsWhiteSpace(a);
			SLua.LuaObject.pushValue(l, b);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Destroy_s(System.IntPtr l) {
		try {
			UnityEngine.Object a;
			SLua.LuaObject.checkType<UnityEngine.Object>(l, 1, out a);
			Utlis.GameUtlis.Destroy(a);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddChild_s(System.IntPtr l) {
		try {
			// Overloads are chosen by argument count first. Exactly one argument always goes to
			// the single-parameter AddChild, without any type test.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			if (argc == 1) {
				UnityEngine.GameObject a;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a);
				UnityEngine.GameObject b = Utlis.GameUtlis.AddChild(a);
				SLua.LuaObject.pushValue(l, (UnityEngine.Object)b);
				return 1;
			} else if (SLua.LuaObject.matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(UnityEngine.GameObject))) {
				UnityEngine.GameObject c;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out c);
				UnityEngine.GameObject d;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 2, out d);
				UnityEngine.GameObject e = Utlis.GameUtlis.AddChild(c, d);
				SLua.LuaObject.pushValue(l, (UnityEngine.Object)e);
				return 1;
			} else if (SLua.LuaObject.matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(bool))) {
				UnityEngine.GameObject f;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out f);
				bool g;
				SLua.LuaObject.checkType(l, 2, out g);
				UnityEngine.GameObject h = Utlis.GameUtlis.AddChild(f, g);
				SLua.LuaObject.pushValue(l, (UnityEngine.Object)h);
				return 1;
			} else {
				// Any other count or type mix lands here, including zero arguments and more than
				// two.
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
			UnityEngine.GameObject a;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a);
			int b;
			SLua.LuaObject.checkType(l, 2, out b);
			Utlis.GameUtlis.SetLayer(a, b);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetActiveChildren_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a);
			bool b;
			SLua.LuaObject.checkType(l, 2, out b);
			Utlis.GameUtlis.SetActiveChildren(a, b);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetLocalRotationChildren_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a);
			UnityEngine.Quaternion b;
			SLua.LuaObject.checkType(l, 2, out b);
			Utlis.GameUtlis.SetLocalRotationChildren(a, b);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetActiveSelf_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a);
			bool b;
			SLua.LuaObject.checkType(l, 2, out b);
			Utlis.GameUtlis.SetActiveSelf(a, b);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetActive_s(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// Dispatch is by count alone: two arguments call SetActive(go, bool), three call
			// SetActive(go, bool, bool). Other counts raise an error.
			if (argc == 2) {
				UnityEngine.GameObject a;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out a);
				bool b;
				SLua.LuaObject.checkType(l, 2, out b);
				Utlis.GameUtlis.SetActive(a, b);
				return 0;
			} else if (argc == 3) {
				UnityEngine.GameObject c;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 1, out c);
				bool d;
				SLua.LuaObject.checkType(l, 2, out d);
				bool e;
				SLua.LuaObject.checkType(l, 3, out e);
				Utlis.GameUtlis.SetActive(c, d, e);
				return 0;
			} else {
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
			UnityEngine.Texture2D a;
			SLua.LuaObject.checkType<UnityEngine.Texture2D>(l, 1, out a);
			UnityEngine.Rect b;
			SLua.LuaObject.checkType<UnityEngine.Rect>(l, 2, out b);
			UnityEngine.Texture2D c = Utlis.GameUtlis.CreateTextureFromAtlas(a, b);
			// Pushed as UnityEngine.Object so the binding layer treats the new texture as a Unity
			// object reference.
			SLua.LuaObject.pushValue(l, (UnityEngine.Object)c);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateTextureFromSprite_s(System.IntPtr l) {
		try {
			UnityEngine.Sprite a;
			SLua.LuaObject.checkType<UnityEngine.Sprite>(l, 1, out a);
			UnityEngine.Texture2D b = Utlis.GameUtlis.CreateTextureFromSprite(a);
			SLua.LuaObject.pushValue(l, (UnityEngine.Object)b);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetOffsetAndScaleFromSprite_s(System.IntPtr l) {
		try {
			UnityEngine.Material a;
			SLua.LuaObject.checkType<UnityEngine.Material>(l, 1, out a);
			string b;
			// The second argument is taken as a string and passed on unchanged before the sprite,
			// so the argument order in Lua must be material, string, sprite.
			SLua.LuaObject.checkType(l, 2, out b);
			UnityEngine.Sprite c;
			SLua.LuaObject.checkType<UnityEngine.Sprite>(l, 3, out c);
			Utlis.GameUtlis.SetOffsetAndScaleFromSprite(a, b, c);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetImageColorEnable_s(System.IntPtr l) {
		try {
			UnityEngine.UI.Image a;
			SLua.LuaObject.checkType<UnityEngine.UI.Image>(l, 1, out a);
			bool b;
			SLua.LuaObject.checkType(l, 2, out b);
			Utlis.GameUtlis.SetImageColorEnable(a, b);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Members are added to the type table named by the string. That name is the path Lua scripts
	/// use to reach these functions, so renaming it breaks every caller.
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
		// Closes the type table and installs the constructor, so instances can also be created
		// from Lua.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(Utlis.GameUtlis));
	}
}
