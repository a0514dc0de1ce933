/// <summary>
/// Lets Lua scripts call the static members of Spark.SparkTools through SLua. Each static function
/// reads its arguments from the Lua stack at l, converts them to C# types with checkType, calls the
/// matching SparkTools member, pushes any result and returns how many values it pushed. Overloads
/// are chosen either by the argument count from lua_gettop or by matchType on the runtime types of
/// the arguments. Any exception is caught and raised as a Lua error carrying the exception text.
/// reg must run against a live Lua state before Lua code can reach these functions: it opens the
/// type table, adds every function and property accessor, then builds the metatable.
/// </summary>
public class Lua_Spark_SparkTools : SLua.LuaObject {
	public Lua_Spark_SparkTools() {}
	/// <summary>
	/// Marks the method as a LuaCSFunction callback so native Lua can call it. Every wrapper below
	/// carries the same attribute.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int Assert_s(System.IntPtr l) {
		try {
			// The overload is chosen by the number of values on the stack. For example,
			// Assert("msg") gives argc 1 and reaches the string overload, while Assert(cond,
			// "msg") gives argc 2 and reaches the boolean-and-string overload.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			if(argc==1){
				System.String a1;
				// Index 1 is the first Lua argument, because Lua stack indices start at 1.
				SLua.LuaObject.checkType(l,1,out a1);
				Spark.SparkTools.Assert(a1);
				return 0;
			}
			else if(argc==2){
				System.Boolean a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				Spark.SparkTools.Assert(a1,a2);
				return 0;
			}
			// Any other count, such as 0 or 3, lands here and raises a Lua error instead of
			// calling SparkTools.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(System.Exception e) {
			// ToString includes the exception type and stack trace, so the whole text becomes the
			// Lua error message.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		// Returning 0 tells Lua that no result values were pushed.
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int SetActive_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			// The generic checkType converts the userdata at index 1 into a GameObject. A value of
			// the wrong type throws, and the catch below reports it.
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			Spark.SparkTools.SetActive(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetActive_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,1,out a1);
			// The boolean is pushed as a Lua boolean. The method returns 1 because exactly one
			// value is on the stack for the caller.
			System.Boolean ret=Spark.SparkTools.GetActive(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int SetLayer_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,1,out a1);
			System.Int32 a2;
			// The layer arrives as a Lua number and is checked into an Int32 before it is passed
			// on.
			checkType(l,2,out a2);
			Spark.SparkTools.SetLayer(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int IsChild_s(System.IntPtr l) {
		try {
			UnityEngine.Transform a1;
			SLua.LuaObject.checkType<UnityEngine.Transform>(l,1,out a1);
			UnityEngine.Transform a2;
			SLua.LuaObject.checkType<UnityEngine.Transform>(l,2,out a2);
			// Both Transforms are read from indices 1 and 2 in that order, so the argument order
			// in Lua must match the order of the SparkTools parameters.
			System.Boolean ret=Spark.SparkTools.IsChild(a1,a2);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int AddChild_s(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// With one argument, only the parent is passed. With two, both GameObjects go to the
			// two-argument overload. In both cases the returned GameObject is pushed back to Lua.
			if(argc==1){
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l,1,out a1);
				UnityEngine.GameObject ret=Spark.SparkTools.AddChild(a1);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if(argc==2){
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l,1,out a1);
				UnityEngine.GameObject a2;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l,2,out a2);
				UnityEngine.GameObject ret=Spark.SparkTools.AddChild(a1,a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveChildren_s(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// matchType tests the runtime types of the arguments, starting at index 1, against the
			// listed types. Transform is tried first, so passing a GameObject fails this test and
			// falls through to the next branch.
			if(matchType(l,argc,1,typeof(UnityEngine.Transform))){
				UnityEngine.Transform a1;
				SLua.LuaObject.checkType<UnityEngine.Transform>(l,1,out a1);
				Spark.SparkTools.RemoveChildren(a1);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.GameObject))){
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l,1,out a1);
				Spark.SparkTools.RemoveChildren(a1);
				return 0;
			}
			// Any argument that is neither a Transform nor a GameObject, including a missing one,
			// ends here with an error.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int Destroy_s(System.IntPtr l) {
		try {
			UnityEngine.Object a1;
			// The parameter is the base UnityEngine.Object, so any Unity object pushed from Lua is
			// accepted here, not only GameObjects.
			SLua.LuaObject.checkType<UnityEngine.Object>(l,1,out a1);
			Spark.SparkTools.Destroy(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int Find_s(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// Each branch checks both argument types: a Transform and a string, or a GameObject
			// and a string. The result has the same type as the first argument, either a Transform
			// or a GameObject.
			if(matchType(l,argc,1,typeof(UnityEngine.Transform),typeof(System.String))){
				UnityEngine.Transform a1;
				SLua.LuaObject.checkType<UnityEngine.Transform>(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				UnityEngine.Transform ret=Spark.SparkTools.Find(a1,a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(System.String))){
				UnityEngine.GameObject a1;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				UnityEngine.GameObject ret=Spark.SparkTools.Find(a1,a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int FindProperty_s(System.IntPtr l) {
		try {
			System.Type a1;
			// The five arguments are read in order from indices 1 to 5: a Type, a root Transform,
			// a string and two dictionaries. The returned Component is pushed back, whatever its
			// concrete type.
			checkType(l,1,out a1);
			UnityEngine.Transform a2;
			SLua.LuaObject.checkType<UnityEngine.Transform>(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.Collections.Generic.Dictionary<System.String,UnityEngine.Transform> a4;
			// The first dictionary is read with the generic checkType and the second with the
			// non-generic one. Both must already be C# dictionaries of the listed key and value
			// types on the stack.
			SLua.LuaObject.checkType<System.Collections.Generic.Dictionary<System.String,UnityEngine.Transform>>(l,4,out a4);
			System.Collections.Generic.Dictionary<System.String,System.String> a5;
			checkType(l,5,out a5);
			UnityEngine.Component ret=Spark.SparkTools.FindProperty(a1,a2,a3,a4,a5);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int LoadView_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,1,out a1);
			UnityEngine.GameObject a2;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,2,out a2);
			// Both GameObjects are passed straight through. Nothing is pushed, so the call returns
			// no values to Lua.
			Spark.SparkTools.LoadView(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int IsInternetReachable_s(System.IntPtr l) {
		try {
			// The result comes only from Spark.SparkTools.IsInternetReachable. The two functions
			// that follow do the same for the carrier and Wi-Fi checks.
			System.Boolean ret=Spark.SparkTools.IsInternetReachable();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int IsInternetReachableViaCarrier_s(System.IntPtr l) {
		try {
			System.Boolean ret=Spark.SparkTools.IsInternetReachableViaCarrier();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int IsInternetReachableViaWiFi_s(System.IntPtr l) {
		try {
			System.Boolean ret=Spark.SparkTools.IsInternetReachableViaWiFi();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int AddComponent_s(System.IntPtr l) {
		try {
			System.Type a1;
			checkType(l,1,out a1);
			// Only a Type is read, and no target object comes from Lua. SparkTools.AddComponent
			// picks the object the component is added to.
			UnityEngine.Component ret=Spark.SparkTools.AddComponent(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveComponent_s(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// One argument passes only the component Type. Two arguments also pass a GameObject
			// from index 2.
			if(argc==1){
				System.Type a1;
				checkType(l,1,out a1);
				Spark.SparkTools.RemoveComponent(a1);
				return 0;
			}
			else if(argc==2){
				System.Type a1;
				checkType(l,1,out a1);
				UnityEngine.GameObject a2;
				SLua.LuaObject.checkType<UnityEngine.GameObject>(l,2,out a2);
				Spark.SparkTools.RemoveComponent(a1,a2);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int StartCoroutine_s(System.IntPtr l) {
		try {
			System.Collections.IEnumerator a1;
			// The coroutine body must already be an IEnumerator value on the stack. The returned
			// Coroutine is pushed back to Lua.
			SLua.LuaObject.checkType<System.Collections.IEnumerator>(l,1,out a1);
			UnityEngine.Coroutine ret=Spark.SparkTools.StartCoroutine(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int StopCoroutine_s(System.IntPtr l) {
		try {
			System.Collections.IEnumerator a1;
			// The IEnumerator passed here is handed to SparkTools.StopCoroutine unchanged.
			SLua.LuaObject.checkType<System.Collections.IEnumerator>(l,1,out a1);
			Spark.SparkTools.StopCoroutine(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SPARK_UI(System.IntPtr l) {
		try {
			// The getters below read the static SparkTools member on every call and push its
			// current value.
			SLua.LuaObject.pushValue(l,Spark.SparkTools.SPARK_UI);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SPARK_VIEW(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,Spark.SparkTools.SPARK_VIEW);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SPARK_MODULE(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,Spark.SparkTools.SPARK_MODULE);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SPARK_IGNORE(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,Spark.SparkTools.SPARK_IGNORE);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SPARK_PROPERTY(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,Spark.SparkTools.SPARK_PROPERTY);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onScreenSizeChanged(System.IntPtr l) {
		try {
			Spark.SparkTools.OnScreenSizeChanged v;
			// The delegate value is read from stack index 2. checkDelegate also returns an
			// operation code: 0 replaces the handler, 1 adds it and 2 removes it. Any other code
			// leaves onScreenSizeChanged unchanged.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.SparkTools.onScreenSizeChanged=v;
			else if(op==1) Spark.SparkTools.onScreenSizeChanged+=v;
			else if(op==2) Spark.SparkTools.onScreenSizeChanged-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_version(System.IntPtr l) {
		try {
			// The version, persistentDataPath, internalDataPath and assetsPath getters each push
			// one value and return 1.
			SLua.LuaObject.pushValue(l,Spark.SparkTools.version);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_persistentDataPath(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,Spark.SparkTools.persistentDataPath);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_internalDataPath(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,Spark.SparkTools.internalDataPath);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_assetsPath(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,Spark.SparkTools.assetsPath);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(System.IntPtr l) {
		// getTypeTable must come first, because each addMember call below adds to the table it
		// opens.
		getTypeTable(l,"Spark.SparkTools");
		// Each of these registers a callable function under its method name as Lua sees it.
		addMember(l,Assert_s);
		addMember(l,SetActive_s);
		addMember(l,GetActive_s);
		addMember(l,SetLayer_s);
		addMember(l,IsChild_s);
		addMember(l,AddChild_s);
		addMember(l,RemoveChildren_s);
		addMember(l,Destroy_s);
		addMember(l,Find_s);
		addMember(l,FindProperty_s);
		addMember(l,LoadView_s);
		addMember(l,IsInternetReachable_s);
		addMember(l,IsInternetReachableViaCarrier_s);
		addMember(l,IsInternetReachableViaWiFi_s);
		addMember(l,AddComponent_s);
		addMember(l,RemoveComponent_s);
		addMember(l,StartCoroutine_s);
		addMember(l,StopCoroutine_s);
		// Only a getter is passed and the setter is null, so Lua can read SPARK_UI and the other
		// SPARK_* values but cannot assign them.
		addMember(l,"SPARK_UI",get_SPARK_UI,null,false);
		addMember(l,"SPARK_VIEW",get_SPARK_VIEW,null,false);
		addMember(l,"SPARK_MODULE",get_SPARK_MODULE,null,false);
		addMember(l,"SPARK_IGNORE",get_SPARK_IGNORE,null,false);
		addMember(l,"SPARK_PROPERTY",get_SPARK_PROPERTY,null,false);
		// Here only a setter is given and the getter is null, so Lua can assign or combine
		// handlers for onScreenSizeChanged but cannot read it back.
		addMember(l,"onScreenSizeChanged",null,set_onScreenSizeChanged,false);
		addMember(l,"version",get_version,null,false);
		addMember(l,"persistentDataPath",get_persistentDataPath,null,false);
		addMember(l,"internalDataPath",get_internalDataPath,null,false);
		addMember(l,"assetsPath",get_assetsPath,null,false);
		// This closes the registration by building the metatable for Spark.SparkTools. null is
		// passed in place of a constructor function.
		createTypeMetatable(l,null, typeof(Spark.SparkTools));
	}
}
