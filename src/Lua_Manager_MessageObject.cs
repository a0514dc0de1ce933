/*
 * Lets Lua create and edit MessageObject values, each pairing a name string with an arbitrary
 * object. The constructor picks an overload by argument count. The two properties each have a
 * getter and a setter that read the instance from slot 1 and the new value from slot 2.
 */
using System;
using Manager;
public class Lua_Manager_MessageObject : SLua.LuaObject {
    public Lua_Manager_MessageObject() {}
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            MessageObject o;
            // Slot 1 holds the value passed by the call syntax, so argc 1 means no user arguments
            // and argc 3 means two. For MessageObject("hp", 10) the name lands in slot 2 and the
            // value in slot 3. Any other count, such as 2, reaches the error below.
            if(argc==1){
                o=new MessageObject();
                pushValue(l,o);
                return 1;
            }
            else if(argc==3){
                System.String a;
                checkType(l,2,out a);
                System.Object b;
                // The payload is read as System.Object, so no narrower type is required of it.
                checkType(l,3,out b);
                o=new MessageObject(a,b);
                pushValue(l,o);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(l, "New object failed.");
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_MsgValue(IntPtr l) {
        try {
            MessageObject self=(MessageObject)checkSelf(l);
            pushValue(l,self.MsgValue);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_MsgValue(IntPtr l) {
        try {
            MessageObject self=(MessageObject)checkSelf(l);
            System.Object v;
            checkType(l,2,out v);
            self.MsgValue=v;
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_MsgName(IntPtr l) {
        try {
            MessageObject self=(MessageObject)checkSelf(l);
            pushValue(l,self.MsgName);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_MsgName(IntPtr l) {
        try {
            MessageObject self=(MessageObject)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.MsgName=v;
            return 0;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        getTypeTable(l,"Manager.MessageObject");
        // Both properties are registered with a getter and a setter, so Lua can read and assign
        // MsgValue and MsgName on an instance.
        addMember(l,"MsgValue",get_MsgValue,set_MsgValue,true);
        addMember(l,"MsgName",get_MsgName,set_MsgName,true);
        createTypeMetatable(l,constructor, typeof(MessageObject));
    }
}
