/*
 * Gives Lua access to the static Spark.Assets API: initializing from a file or a content string,
 * loading assets synchronously or asynchronously, checking existence, writing bytes and unloading
 * bundles. Every wrapper is static and reads its arguments from slot 1 onward. Overloaded
 * functions choose a branch first by argument count, then by the runtime types of the first two
 * arguments. Lua can also install a bundle-info delegate and read objectLoaded, and both are
 * registered as static. Results are pushed onto the Lua stack, and void overloads return zero
 * results.
 */
using System;
using Spark;
public class Lua_Spark_Assets : SLua.LuaObject {
    public Lua_Spark_Assets() {}
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int InitWithContentOfFile_s(IntPtr l) {
        try {
            System.String a1;
            // InitWithContentOfFile and InitWithContent read only slot 1, so any extra Lua
            // arguments are ignored.
            checkType(l,1,out a1);
            var ret=Spark.Assets.InitWithContentOfFile(a1);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int InitWithContent_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            var ret=Spark.Assets.InitWithContent(a1);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int LoadAsync_s(IntPtr l) {
        try {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            // One argument selects the plain LoadAsync(path) overload, and its return value goes
            // back to Lua.
            if(argc==1){
                System.String a1;
                checkType(l,1,out a1);
                var ret=Spark.Assets.LoadAsync(a1);
                pushValue(l,ret);
                return 1;
            }
            else if(matchType(l,argc,1,typeof(string),typeof(System.Action<UnityEngine.Object>))){
                System.String a1;
                checkType(l,1,out a1);
                System.Action<UnityEngine.Object> a2;
                SLua.LuaDelegation.checkDelegate(l,2,out a2);
                Spark.Assets.LoadAsync(a1,a2);
                return 0;
            }
            else if(matchType(l,argc,1,typeof(string),typeof(System.Type))){
                System.String a1;
                checkType(l,1,out a1);
                System.Type a2;
                checkType(l,2,out a2);
                var ret=Spark.Assets.LoadAsync(a1,a2);
                pushValue(l,ret);
                return 1;
            }
            else if(argc==3){
                System.String a1;
                checkType(l,1,out a1);
                System.Type a2;
                checkType(l,2,out a2);
                System.Action<UnityEngine.Object> a3;
                SLua.LuaDelegation.checkDelegate(l,3,out a3);
                Spark.Assets.LoadAsync(a1,a2,a3);
                return 0;
            }
            // Reached for zero arguments, more than three, or two arguments that match neither
            // typed branch.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Load_s(IntPtr l) {
        try {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if(argc==1){
                System.String a1;
                checkType(l,1,out a1);
                var ret=Spark.Assets.Load(a1);
                pushValue(l,ret);
                return 1;
            }
            else if(matchType(l,argc,1,typeof(string),typeof(System.Type))){
                System.String a1;
                checkType(l,1,out a1);
                System.Type a2;
                checkType(l,2,out a2);
                var ret=Spark.Assets.Load(a1,a2);
                pushValue(l,ret);
                return 1;
            }
            else if(matchType(l,argc,1,typeof(string),typeof(UnityEngine.AssetBundle))){
                System.String a1;
                checkType(l,1,out a1);
                UnityEngine.AssetBundle a2;
                checkType(l,2,out a2);
                var ret=Spark.Assets.Load(a1,a2);
                pushValue(l,ret);
                return 1;
            }
            else if(argc==3){
                System.String a1;
                checkType(l,1,out a1);
                System.Type a2;
                checkType(l,2,out a2);
                UnityEngine.AssetBundle a3;
                checkType(l,3,out a3);
                var ret=Spark.Assets.Load(a1,a2,a3);
                pushValue(l,ret);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int UnloadBundles_s(IntPtr l) {
        try {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            // With no arguments the parameterless overload runs; a single argument is read as a
            // Boolean and forwarded as the flag.
            if(argc==0){
                Spark.Assets.UnloadBundles();
                return 0;
            }
            else if(argc==1){
                System.Boolean a1;
                checkType(l,1,out a1);
                Spark.Assets.UnloadBundles(a1);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Exists_s(IntPtr l) {
        try {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            // Exists chooses by count alone, one string or two, and either way pushes one value.
            if(argc==1){
                System.String a1;
                checkType(l,1,out a1);
                var ret=Spark.Assets.Exists(a1);
                pushValue(l,ret);
                return 1;
            }
            else if(argc==2){
                System.String a1;
                checkType(l,1,out a1);
                System.String a2;
                checkType(l,2,out a2);
                var ret=Spark.Assets.Exists(a1,a2);
                pushValue(l,ret);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int CreateOrUpdate_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            System.Byte[] a2;
            checkType(l,2,out a2);
            // The byte array from slot 2 is handed to CreateOrUpdate along with the path from slot
            // 1; nothing is returned to Lua.
            Spark.Assets.CreateOrUpdate(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_getBundleInfo(IntPtr l) {
        try {
            Spark.Assets.GetBundleInfoDelegate v;
            // The target is the static field Spark.Assets.getBundleInfo, yet the handler is still
            // read from slot 2; op 0 replaces it, 1 adds with +=, and 2 removes with -=.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0)  Spark.Assets.getBundleInfo=v;
            else if(op==1) Spark.Assets.getBundleInfo+=v;
            else if(op==2) Spark.Assets.getBundleInfo-=v;
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_objectLoaded(IntPtr l) {
        try {
            pushValue(l,Spark.Assets.objectLoaded);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        getTypeTable(l,"Spark.Assets");
        addMember(l,InitWithContentOfFile_s);
        addMember(l,InitWithContent_s);
        addMember(l,LoadAsync_s);
        addMember(l,Load_s);
        addMember(l,UnloadBundles_s);
        addMember(l,Exists_s);
        addMember(l,CreateOrUpdate_s);
        // getBundleInfo is set-only and objectLoaded is get-only; false registers both as static
        // members of the type table.
        addMember(l,"getBundleInfo",null,set_getBundleInfo,false);
        addMember(l,"objectLoaded",get_objectLoaded,null,false);
        // Neither a constructor nor a parent type is passed.
        createTypeMetatable(l,null, typeof(Spark.Assets));
    }
}
