/*
 * Binds EventTriggerListener, a subclass of Unity's EventTrigger, to Lua. reg registers three
 * pointer-event methods that forward a PointerEventData from Lua, a static Get that accepts either
 * a Transform or a GameObject, and the write-only delegate fields onClick, onDown and onUp, which
 * Lua fills with handlers. Instance wrappers read the listener from stack slot 1 and their
 * arguments from slot 2 onward, while the static Get reads its argument from slot 1.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using EventSystem;

public class Lua_EventSystem_EventTriggerListener : SLua.LuaObject {
    public Lua_EventSystem_EventTriggerListener() {}
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            EventTriggerListener o;
            // Takes no arguments from Lua; the new listener is pushed as the single result.
            o=new EventTriggerListener();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnPointerClick(IntPtr l) {
        try {
            EventTriggerListener self=(EventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            // The event data sits in slot 2 because slot 1 holds the listener itself when Lua
            // calls listener:OnPointerClick(data); checkType throws on a mismatched type, and the
            // catch turns that into a Lua error.
            checkType(l,2,out a1);
            self.OnPointerClick(a1);
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnPointerDown(IntPtr l) {
        try {
            EventTriggerListener self=(EventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            self.OnPointerDown(a1);
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnPointerUp(IntPtr l) {
        try {
            EventTriggerListener self=(EventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            self.OnPointerUp(a1);
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Get_s(IntPtr l) {
        try {
            // Get_s is static, so the argument count covers only the real arguments, and the
            // overload is chosen by the type of the value in slot 1.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            // Transform is tried before GameObject; a value of any other type matches neither
            // branch and ends in the 'No matched override' error below.
            if(matchType(l,argc,1,typeof(UnityEngine.Transform))){
                UnityEngine.Transform a1;
                checkType(l,1,out a1);
                var ret=EventTriggerListener.Get(a1);
                pushValue(l,ret);
                return 1;
            }
            else if(matchType(l,argc,1,typeof(UnityEngine.GameObject))){
                UnityEngine.GameObject a1;
                checkType(l,1,out a1);
                var ret=EventTriggerListener.Get(a1);
                pushValue(l,ret);
                return 1;
            }
            // Reached when slot 1 holds neither a Transform nor a GameObject; raising the error
            // ends the call with no result.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_onClick(IntPtr l) {
        try {
            EventTriggerListener self=(EventTriggerListener)checkSelf(l);
            EventSystem.EventTriggerListener.VoidDelegate v;
            // op decides how the Lua function joins the field: 0 assigns it and drops any handlers
            // subscribed earlier, including ones added from C#; 1 adds it with +=; 2 removes it
            // with -=.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onClick=v;
            else if(op==1) self.onClick+=v;
            else if(op==2) self.onClick-=v;
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_onDown(IntPtr l) {
        try {
            EventTriggerListener self=(EventTriggerListener)checkSelf(l);
            EventSystem.EventTriggerListener.VoidDelegate v;
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onDown=v;
            else if(op==1) self.onDown+=v;
            else if(op==2) self.onDown-=v;
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_onUp(IntPtr l) {
        try {
            EventTriggerListener self=(EventTriggerListener)checkSelf(l);
            EventSystem.EventTriggerListener.VoidDelegate v;
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onUp=v;
            else if(op==1) self.onUp+=v;
            else if(op==2) self.onUp-=v;
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        getTypeTable(l,"EventSystem.EventTriggerListener");
        addMember(l,OnPointerClick);
        addMember(l,OnPointerDown);
        addMember(l,OnPointerUp);
        addMember(l,Get_s);
        // onClick, onDown and onUp get setters only, and the true flag marks them as instance
        // members, which matches the checkSelf call in each wrapper.
        addMember(l,"onClick",null,set_onClick,true);
        addMember(l,"onDown",null,set_onDown,true);
        addMember(l,"onUp",null,set_onUp,true);
        // Unlike Main's binding, this one passes a constructor wrapper, so Lua can build a
        // listener directly; EventTrigger is named as the parent type.
        createTypeMetatable(l,constructor, typeof(EventTriggerListener),typeof(UnityEngine.EventSystems.EventTrigger));
    }
}
