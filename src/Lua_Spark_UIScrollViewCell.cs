/// <summary>
/// Exposes the cell type to Lua scripts through SLua: each static method is a native callback that
/// reads its arguments from the Lua stack, calls the matching member on the cell, and pushes any
/// result back. Every callback returns how many values it pushed, and turns any exception into a
/// Lua error instead of letting it cross into native code. The cell receiver always sits in stack
/// slot 1 and arguments start at slot 2. reg runs once per Lua state and installs the methods,
/// properties and constructor into the type's table, with the trigger type as its base.
/// </summary>
public class Lua_Spark_UIScrollViewCell : SLua.LuaObject {
	public Lua_Spark_UIScrollViewCell() {}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell o;
			o=new Spark.UIScrollViewCell();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// The message is the exception's full text, including its stack trace, so the script's
			// error shows where on the C# side the call failed.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateBounds(System.IntPtr l) {
		try {
			// checkSelf reads the receiver from slot 1, so a Lua call cell:UpdateBounds(true)
			// leaves true in slot 2.
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			bool a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.UpdateBounds(a1);
			// Returns 0 because nothing was pushed, so the Lua call gives no results.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int SetPosition(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			float a1;
			// Arguments are read strictly by position: cell:SetPosition(10, 20, false) gives a1 =
			// 10, a2 = 20 and a3 = false.
			SLua.LuaObject.checkType(l,2,out a1);
			float a2;
			SLua.LuaObject.checkType(l,3,out a2);
			bool a3;
			SLua.LuaObject.checkType(l,4,out a3);
			self.SetPosition(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_identifier(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			// Each getter pushes exactly one value and returns 1 so Lua receives it as the
			// property's value.
			SLua.LuaObject.pushValue(l,self.identifier);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_dataIndex(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.dataIndex);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_rectTransform(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.rectTransform);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_size(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.size);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_width(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.width);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_width(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			float v;
			// For an assignment such as cell.width = 5, the object is in slot 1 and the new value
			// in slot 2, so v becomes 5.
			SLua.LuaObject.checkType(l,2,out v);
			self.width=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_height(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.height);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_height(System.IntPtr l) {
		try {
			Spark.UIScrollViewCell self=(Spark.UIScrollViewCell)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l,2,out v);
			self.height=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		// The later addMember calls and the final createTypeMetatable work on the table this call
		// sets up, so it must come first.
		SLua.LuaObject.getTypeTable(l,"Spark.UIScrollViewCell");
		// Plain methods are registered under their own names, so Lua calls them as
		// cell:UpdateBounds and cell:SetPosition.
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(UpdateBounds));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(SetPosition));
		// A null setter leaves identifier, dataIndex, rectTransform and size read-only from Lua;
		// only width and height get setters.
		SLua.LuaObject.addMember(l,"identifier",new LuaInterface.LuaCSFunction(get_identifier),null,true);
		SLua.LuaObject.addMember(l,"dataIndex",new LuaInterface.LuaCSFunction(get_dataIndex),null,true);
		SLua.LuaObject.addMember(l,"rectTransform",new LuaInterface.LuaCSFunction(get_rectTransform),null,true);
		SLua.LuaObject.addMember(l,"size",new LuaInterface.LuaCSFunction(get_size),null,true);
		SLua.LuaObject.addMember(l,"width",new LuaInterface.LuaCSFunction(get_width),new LuaInterface.LuaCSFunction(set_width),true);
		SLua.LuaObject.addMember(l,"height",new LuaInterface.LuaCSFunction(get_height),new LuaInterface.LuaCSFunction(set_height),true);
		// Comes last: it ties the constructor to the type and makes the trigger type the base, so
		// Lua lookups that miss this table can fall through to it.
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(Spark.UIScrollViewCell),typeof(Spark.UICellTrigger));
	}
}
