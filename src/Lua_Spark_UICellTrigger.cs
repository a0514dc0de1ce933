/// <summary>
/// Exposes a Spark.UICellTrigger component's pointer and drag handlers to Lua, so a script can feed
/// them PointerEventData directly. Every wrapper has the same shape: take the component from slot
/// 1, read the event data from slot 2, forward it, and push nothing back. reg installs the seven
/// handlers on the type table, registers no constructor and names MonoBehaviour as the parent.
/// </summary>
public class Lua_Spark_UICellTrigger : SLua.LuaObject {
	public Lua_Spark_UICellTrigger() {}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnInitializePotentialDrag(System.IntPtr l) {
		try {
			// checkSelf gives the instance in slot 1. Any other object fails the cast and is
			// reported through the catch.
			Spark.UICellTrigger self = (Spark.UICellTrigger)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// The generic checkType reads slot 2 as PointerEventData; a wrong type there also ends
			// in the catch.
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l, 2, out a1);
			// Returns 0 because the handler produces no value for Lua.
			self.OnInitializePotentialDrag(a1);
			return 0;
		}
		catch(System.Exception e) {
			// The exception's text, including its stack trace, becomes the Lua error message.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnBeginDrag(System.IntPtr l) {
		try {
			Spark.UICellTrigger self = (Spark.UICellTrigger)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l, 2, out a1);
			self.OnBeginDrag(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnDrag(System.IntPtr l) {
		try {
			Spark.UICellTrigger self = (Spark.UICellTrigger)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l, 2, out a1);
			self.OnDrag(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnEndDrag(System.IntPtr l) {
		try {
			Spark.UICellTrigger self = (Spark.UICellTrigger)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l, 2, out a1);
			self.OnEndDrag(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnPointerClick(System.IntPtr l) {
		try {
			Spark.UICellTrigger self = (Spark.UICellTrigger)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l, 2, out a1);
			self.OnPointerClick(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnPointerDown(System.IntPtr l) {
		try {
			Spark.UICellTrigger self = (Spark.UICellTrigger)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l, 2, out a1);
			self.OnPointerDown(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnPointerUp(System.IntPtr l) {
		try {
			Spark.UICellTrigger self = (Spark.UICellTrigger)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l, 2, out a1);
			self.OnPointerUp(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(System.IntPtr l) {
		// Opens the type table that the following addMember calls fill with the seven handlers.
		SLua.LuaObject.getTypeTable(l, "Spark.UICellTrigger");
		SLua.LuaObject.addMember(l, OnInitializePotentialDrag);
		SLua.LuaObject.addMember(l, OnBeginDrag);
		SLua.LuaObject.addMember(l, OnDrag);
		SLua.LuaObject.addMember(l, OnEndDrag);
		SLua.LuaObject.addMember(l, OnPointerClick);
		SLua.LuaObject.addMember(l, OnPointerDown);
		SLua.LuaObject.addMember(l, OnPointerUp);
		// With no constructor registered, Lua cannot create this component itself. MonoBehaviour
		// as parent links the base component bindings.
		SLua.LuaObject.createTypeMetatable(l, null, typeof(Spark.UICellTrigger),typeof(UnityEngine.MonoBehaviour));
	}
}
