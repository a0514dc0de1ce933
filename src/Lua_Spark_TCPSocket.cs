/// <summary>
/// Binds Spark.TCPSocket instances to Lua: a constructor, three methods and a read-only connected
/// flag. Each method takes the instance from slot 1 via checkSelf and forwards the remaining
/// arguments unchanged. Failures become Lua errors.
/// </summary>
public class Lua_Spark_TCPSocket : SLua.LuaObject {
	public Lua_Spark_TCPSocket() {}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			// Built with the parameterless constructor and pushed as the single result.
			Spark.TCPSocket o = new Spark.TCPSocket();
			SLua.LuaObject.pushValue(l,(object)o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Connect(System.IntPtr l) {
		try {
			// The cast throws if slot 1 holds some other object, and the catch turns that into a
			// Lua error.
			Spark.TCPSocket self = (Spark.TCPSocket)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			self.Connect(a1, a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Send(System.IntPtr l) {
		try {
			Spark.TCPSocket self = (Spark.TCPSocket)SLua.LuaObject.checkSelf(l);
			System.Byte[] a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			// The byte array and both integers are passed through as read, with no checks in this
			// binding.
			self.Send(a1, a2, a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Close(System.IntPtr l) {
		try {
			Spark.TCPSocket self = (Spark.TCPSocket)SLua.LuaObject.checkSelf(l);
			self.Close();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_connected(System.IntPtr l) {
		try {
			Spark.TCPSocket self = (Spark.TCPSocket)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.connected);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "Spark.TCPSocket");
		SLua.LuaObject.addMember(l, Connect);
		SLua.LuaObject.addMember(l, Send);
		SLua.LuaObject.addMember(l, Close);
		// Getter only, with a null setter; true marks connected as an instance property.
		SLua.LuaObject.addMember(l,"connected", get_connected, null,true);
		// Names EventDispatcher as the parent type, linking its Lua bindings as the base of this
		// type.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(Spark.TCPSocket),typeof(Spark.EventDispatcher));
	}
}
