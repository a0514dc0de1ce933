/*
 * Exposes the game's Main MonoBehaviour to Lua scripts: reg builds the type table and wires each
 * member name to a static wrapper, and Lua calls each wrapper with the Main instance in stack slot
 * 1. ApplicationPause and ApplicationQuit are write-only, so Lua can set, add or remove their
 * handlers but never read them. The six state members are read-only getters that push the current
 * value as one result. Every wrapper catches exceptions and turns them into Lua errors that carry
 * the exception text.
 */
using System;
using UnityEngine;
using Assets.Game.Scripts;
public class Lua_Assets_Game_Scripts_Main : SLua.LuaObject {
    public Lua_Assets_Game_Scripts_Main() {}
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_ApplicationPause(IntPtr l) {
        try {
            // checkSelf reads slot 1, so these members only work on an instance
            // (main.ApplicationPause = f); if slot 1 holds another type the cast throws and the
            // catch below reports it.
            Main self=(Main)checkSelf(l);
            System.Action<System.Boolean> v;
            // The handler comes from slot 2, and op picks the action: 0 replaces the whole
            // invocation list, 1 appends with +=, and 2 removes with -=; any other value leaves
            // the field unchanged and still returns no results.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.ApplicationPause=v;
            else if(op==1) self.ApplicationPause+=v;
            else if(op==2) self.ApplicationPause-=v;
            return 0;
        }
        catch(Exception e) {
            // Turns the exception into a Lua error whose message is the full exception text,
            // including its stack trace.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_ApplicationQuit(IntPtr l) {
        try {
            Main self=(Main)checkSelf(l);
            System.Action v;
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.ApplicationQuit=v;
            else if(op==1) self.ApplicationQuit+=v;
            else if(op==2) self.ApplicationQuit-=v;
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_isEditor(IntPtr l) {
        try {
            Main self=(Main)checkSelf(l);
            pushValue(l,self.isEditor);
            // Returning 1 tells Lua that one value was pushed onto the stack as the result.
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_isIOS(IntPtr l) {
        try {
            Main self=(Main)checkSelf(l);
            pushValue(l,self.isIOS);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_isAndroid(IntPtr l) {
        try {
            Main self=(Main)checkSelf(l);
            pushValue(l,self.isAndroid);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_isDev(IntPtr l) {
        try {
            Main self=(Main)checkSelf(l);
            pushValue(l,self.isDev);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_internetReachability(IntPtr l) {
        try {
            Main self=(Main)checkSelf(l);
            pushValue(l,self.internetReachability);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_filepath(IntPtr l) {
        try {
            Main self=(Main)checkSelf(l);
            pushValue(l,self.filepath);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        getTypeTable(l,"Assets.Game.Scripts.Main");
        // A null getter with a setter makes ApplicationPause assignable from Lua but not readable;
        // the trailing true marks it as an instance member, which matches the checkSelf call in
        // its wrapper.
        addMember(l,"ApplicationPause",null,set_ApplicationPause,true);
        addMember(l,"ApplicationQuit",null,set_ApplicationQuit,true);
        addMember(l,"isEditor",get_isEditor,null,true);
        addMember(l,"isIOS",get_isIOS,null,true);
        addMember(l,"isAndroid",get_isAndroid,null,true);
        addMember(l,"isDev",get_isDev,null,true);
        addMember(l,"internetReachability",get_internetReachability,null,true);
        addMember(l,"filepath",get_filepath,null,true);
        // Names MonoBehaviour as the parent type, and passes null where other bindings pass a
        // constructor wrapper, since none is defined here for Main.
        createTypeMetatable(l,null, typeof(Main),typeof(MonoBehaviour));
    }
}
