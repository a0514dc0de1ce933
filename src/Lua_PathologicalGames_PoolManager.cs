/*
 * Exposes the pool manager's static members to Lua: a function that returns the default SpawnPool
 * and a read-only Pools property. Neither wrapper reads an instance, and no constructor is
 * registered.
 */
using System;
using PathologicalGames;
using UnityEngine;
public class Lua_PathologicalGames_PoolManager : SLua.LuaObject {
    public Lua_PathologicalGames_PoolManager() {}
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetDefaultPool_s(IntPtr l) {
        try {
            PathologicalGames.SpawnPool o;
            o=PathologicalGames.PoolManager.GetDefaultPool();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_Pools(IntPtr l) {
        try {
            pushValue(l,PathologicalGames.PoolManager.Pools);
            return 1;
        }
        catch(Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        getTypeTable(l,"PathologicalGames.PoolManager");
        addMember(l,GetDefaultPool_s);
        // false marks Pools as a static member, which matches its getter never calling checkSelf;
        // the null setter makes it read-only from Lua.
        addMember(l,"Pools",get_Pools,null,false);
        createTypeMetatable(l,null, typeof(PoolManager));
    }
}
