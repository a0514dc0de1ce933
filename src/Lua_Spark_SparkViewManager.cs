/// <summary>
/// Exposes the static members of Spark.SparkViewManager to Lua through SLua. Each _s function reads
/// the Lua call's arguments off the stack and picks an overload, either by argument count alone or
/// by count plus types. It then calls the matching static method and pushes any result back. A call
/// that fits no overload, or any exception thrown along the way, becomes a Lua error. reg installs
/// these functions and the root and maskColor properties on the type's Lua table.
/// </summary>
public class Lua_Spark_SparkViewManager : SLua.LuaObject {
	public Lua_Spark_SparkViewManager() {}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Close_s(System.IntPtr l) {
		try {
			// lua_gettop gives the number of arguments the Lua caller passed, and that count
			// drives the overload choice below.
			int count = LuaInterface.LuaDLL.lua_gettop(l);
			// A single argument is always read as a LuaTable, so a lone SparkView does not match
			// here and ends at the error below.
			if (count == 1) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				Spark.SparkViewManager.Close(a1);
				// Returning 0 tells Lua that no values were pushed as results.
				return 0;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(SLua.LuaTable), typeof(bool))) {
				// matchType passes only when exactly two arguments start at slot 1 and they are a
				// table and a boolean. The next branch tries the same count with a SparkView
				// userdata in slot 1.
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				Spark.SparkViewManager.Close(a1, a2);
				return 0;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(Spark.SparkView), typeof(bool))) {
				Spark.SparkView a1;
				SLua.LuaObject.checkType<Spark.SparkView>(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				Spark.SparkViewManager.Close(a1, a2);
				return 0;
			}
			// Reached when the argument count or types fit none of the branches, for example three
			// arguments, or a single SparkView.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			// Any exception from reading arguments or from the manager is raised as a Lua error
			// carrying the exception's full text, including its stack trace.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CloseAll_s(System.IntPtr l) {
		try {
			System.Boolean a1;
			// CloseAll has a single form: the boolean is always read from slot 1, whatever else
			// was passed.
			SLua.LuaObject.checkType(l, 1, out a1);
			Spark.SparkViewManager.CloseAll(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Open_s(System.IntPtr l) {
		try {
			// Open is chosen by argument count alone. Slot types are checked only as each value is
			// read, so a wrong type fails inside checkType and reaches the catch below.
			int count = LuaInterface.LuaDLL.lua_gettop(l);
			if (count == 1) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				SLua.LuaTable ret = Spark.SparkViewManager.Open(a1);
				// The returned table is pushed as the only result, hence return 1.
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (count == 2) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				SLua.LuaTable ret = Spark.SparkViewManager.Open(a1, a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (count == 3) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				SLua.LuaTable ret = Spark.SparkViewManager.Open(a1, a2, a3);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (count == 4) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				UnityEngine.GameObject a4;
				// The fourth slot must hold a GameObject, read with the generic checkType.
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 4, out a4);
				SLua.LuaTable ret = Spark.SparkViewManager.Open(a1, a2, a3, a4);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			// Zero arguments, or more than four, land here.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OpenAndClose_s(System.IntPtr l) {
		try {
			// OpenAndClose needs two tables first. Counts 2 to 5 map to its overloads, and every
			// extra slot is read as a boolean.
			int count = LuaInterface.LuaDLL.lua_gettop(l);
			if (count == 2) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				SLua.LuaTable a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				SLua.LuaTable ret = Spark.SparkViewManager.OpenAndClose(a1, a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (count == 3) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				SLua.LuaTable a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				SLua.LuaTable ret = Spark.SparkViewManager.OpenAndClose(a1, a2, a3);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (count == 4) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				SLua.LuaTable a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				System.Boolean a4;
				SLua.LuaObject.checkType(l, 4, out a4);
				SLua.LuaTable ret = Spark.SparkViewManager.OpenAndClose(a1, a2, a3, a4);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (count == 5) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				SLua.LuaTable a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				System.Boolean a4;
				SLua.LuaObject.checkType(l, 4, out a4);
				System.Boolean a5;
				SLua.LuaObject.checkType(l, 5, out a5);
				SLua.LuaTable ret = Spark.SparkViewManager.OpenAndClose(a1, a2, a3, a4, a5);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			// Fewer than two or more than five arguments fail here.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OpenOrClose_s(System.IntPtr l) {
		try {
			// Same count-only dispatch as Open, but OpenOrClose yields nothing, so every branch
			// returns 0.
			int count = LuaInterface.LuaDLL.lua_gettop(l);
			if (count == 1) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				Spark.SparkViewManager.OpenOrClose(a1);
				return 0;
			}
			else if (count == 2) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				Spark.SparkViewManager.OpenOrClose(a1, a2);
				return 0;
			}
			else if (count == 3) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				Spark.SparkViewManager.OpenOrClose(a1, a2, a3);
				return 0;
			}
			else if (count == 4) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean a3;
				SLua.LuaObject.checkType(l, 3, out a3);
				System.Boolean a4;
				SLua.LuaObject.checkType(l, 4, out a4);
				Spark.SparkViewManager.OpenOrClose(a1, a2, a3, a4);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Exist_s(System.IntPtr l) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(l);
			// Branch order: the single-argument table and string forms are tried before the
			// two-argument forms. matchType also compares the count, so (table, true) skips the
			// first two branches and lands on the third.
			if (SLua.LuaObject.matchType(l, count, 1, typeof(SLua.LuaTable))) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean ret = Spark.SparkViewManager.Exist(a1);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(string))) {
				System.String a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean ret = Spark.SparkViewManager.Exist(a1);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(SLua.LuaTable), typeof(bool))) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean ret = Spark.SparkViewManager.Exist(a1, a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(string), typeof(bool))) {
				System.String a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				System.Boolean ret = Spark.SparkViewManager.Exist(a1, a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Get_s(System.IntPtr l) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(l);
			if (SLua.LuaObject.matchType(l, count, 1, typeof(string))) {
				System.String a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				Spark.SparkView ret = Spark.SparkViewManager.Get(a1);
				// The cast to object sends the SparkView result through the general object
				// overload of pushValue.
				SLua.LuaObject.pushValue(l,(object)ret);
				return 1;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(SLua.LuaTable))) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				Spark.SparkView ret = Spark.SparkViewManager.Get(a1);
				SLua.LuaObject.pushValue(l,(object)ret);
				return 1;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(string), typeof(bool))) {
				System.String a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				Spark.SparkView ret = Spark.SparkViewManager.Get(a1, a2);
				SLua.LuaObject.pushValue(l,(object)ret);
				return 1;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(SLua.LuaTable), typeof(bool))) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean a2;
				SLua.LuaObject.checkType(l, 2, out a2);
				Spark.SparkView ret = Spark.SparkViewManager.Get(a1, a2);
				SLua.LuaObject.pushValue(l,(object)ret);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsFocused_s(System.IntPtr l) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(l);
			// IsFocused accepts exactly one argument, a string or a table. Anything else reports
			// no matching overload.
			if (SLua.LuaObject.matchType(l, count, 1, typeof(string))) {
				System.String a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean ret = Spark.SparkViewManager.IsFocused(a1);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if (SLua.LuaObject.matchType(l, count, 1, typeof(SLua.LuaTable))) {
				SLua.LuaTable a1;
				SLua.LuaObject.checkType(l, 1, out a1);
				System.Boolean ret = Spark.SparkViewManager.IsFocused(a1);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_root(System.IntPtr l) {
		try {
			// The cast to UnityEngine.Object selects the pushValue overload for Unity objects.
			SLua.LuaObject.pushValue(l,(UnityEngine.Object)Spark.SparkViewManager.root);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_root(System.IntPtr l) {
		try {
			UnityEngine.GameObject v;
			// The assigned value is read from slot 2, not slot 1.
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 2, out v);
			Spark.SparkViewManager.root = v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_maskColor(System.IntPtr l) {
		try {
			// No cast here; the Color goes through whichever pushValue overload accepts it
			// directly.
			SLua.LuaObject.pushValue(l,Spark.SparkViewManager.maskColor);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_maskColor(System.IntPtr l) {
		try {
			UnityEngine.Color v;
			SLua.LuaObject.checkType(l, 2, out v);
			Spark.SparkViewManager.maskColor = v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(System.IntPtr l) {
		// Opens the Lua table registered under the full type name. The addMember calls below fill
		// it, and createTypeMetatable completes the registration.
		SLua.LuaObject.getTypeTable(l, "Spark.SparkViewManager");
		SLua.LuaObject.addMember(l, Close_s);
		SLua.LuaObject.addMember(l, CloseAll_s);
		SLua.LuaObject.addMember(l, Open_s);
		SLua.LuaObject.addMember(l, OpenAndClose_s);
		SLua.LuaObject.addMember(l, OpenOrClose_s);
		SLua.LuaObject.addMember(l, Exist_s);
		SLua.LuaObject.addMember(l, Get_s);
		SLua.LuaObject.addMember(l, IsFocused_s);
		// The name, getter, setter and false register root as a static property that Lua can both
		// read and assign.
		SLua.LuaObject.addMember(l,"root", get_root, set_root,false);
		SLua.LuaObject.addMember(l,"maskColor", get_maskColor, set_maskColor,false);
		// A null constructor means no Lua-side constructor is registered, and no parent type is
		// given.
		SLua.LuaObject.createTypeMetatable(l, null, typeof(Spark.SparkViewManager));
	}
}
