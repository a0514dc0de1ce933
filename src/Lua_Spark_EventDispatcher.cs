#if UNITY_EDITOR || UNITY_IPHONE || UNITY_ANDROID
using System;
using SLua;
using LuaInterface;
using Spark;
public class Lua_Spark_EventDispatcher : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			Spark.EventDispatcher o=null;
			if(argc==1){
				o=new Spark.EventDispatcher();
				pushValue(l,o);
				return 1;
			}
			else if(argc==2){
				Spark.IEventDispatcher a1;
				checkType(l,2,out a1);
				o=new Spark.EventDispatcher(a1);
				pushValue(l,o);
				return 1;
			}
			LuaDLL.luaL_error(l, "New object failed.");
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddEventListener(IntPtr l) {
		try {
			Spark.EventDispatcher self=(Spark.EventDispatcher)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Action<Spark.SparkEvent> a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			self.AddEventListener(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveEventListener(IntPtr l) {
		try {
			Spark.EventDispatcher self=(Spark.EventDispatcher)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Action<Spark.SparkEvent> a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			self.RemoveEventListener(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveEventListeners(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);
			if(count==1){
				Spark.EventDispatcher self=(Spark.EventDispatcher)checkSelf(l);
				self.RemoveEventListeners();
				return 0;
			}
			else if(count==2){
				Spark.EventDispatcher self=(Spark.EventDispatcher)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				self.RemoveEventListeners(a1);
				return 0;
			}
			else{
				LuaDLL.luaL_error(l, "No matched override function to call");
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasEventListener(IntPtr l) {
		try {
			Spark.EventDispatcher self=(Spark.EventDispatcher)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.HasEventListener(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DispatchEvent(IntPtr l) {
		try {
			Spark.EventDispatcher self=(Spark.EventDispatcher)checkSelf(l);
			Spark.SparkEvent a1;
			checkType(l,2,out a1);
			self.DispatchEvent(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l)
	{
		getTypeTable(l,
			"Spark.EventDispatcher");
		addMember(l,
			AddEventListener);
		addMember(l,
			RemoveEventListener);
		addMember(l,
			RemoveEventListeners);
		addMember(l,
			HasEventListener);
		addMember(l,
			DispatchEvent);
		createTypeMetatable(l, constructor, typeof(Spark.EventDispatcher));
	}
}
#endif
