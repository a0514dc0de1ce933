/*
 * Exposes the static functions of Spark.External.SparkSDKUtil to Lua through SLua. reg builds the
 * type table and adds each wrapper. Each wrapper reads its arguments from the Lua stack by
 * position starting at 1, calls the matching C# function, pushes any result and returns how many
 * values it pushed. A C# exception is turned into a Lua error carrying the exception text, so a
 * failing call surfaces in the calling Lua script.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Spark_External_SparkSDKUtil : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Call_s(IntPtr l)
	{
		try
		{
			// Slot 1 must be the method name; every argument from slot 2 onward is gathered into
			// args as plain objects, so Lua may pass any number of extra values, including none.
			string method;
			checkType(l, 1, out method);
			object[] args;
			checkParams<object>(l, 2, out args);
			Spark.External.SparkSDKUtil.Call(method, args);
			return 0;
		}
		catch (Exception e)
		{
			// luaL_error raises the exception's full text, stack trace included, as a Lua error in
			// the calling script.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CallStatic_s(IntPtr l)
	{
		try
		{
			// Same argument layout as Call_s: the name first, then any number of loose arguments.
			string method;
			checkType(l, 1, out method);
			object[] args;
			checkParams<object>(l, 2, out args);
			Spark.External.SparkSDKUtil.CallStatic(method, args);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPackageName_s(IntPtr l)
	{
		try
		{
			// Returning 1 means the Lua caller receives the pushed string as its single return
			// value.
			pushValue(l, Spark.External.SparkSDKUtil.GetPackageName());
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPackageVersion_s(IntPtr l)
	{
		try
		{
			pushValue(l, Spark.External.SparkSDKUtil.GetPackageVersion());
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPackagePath_s(IntPtr l)
	{
		try
		{
			pushValue(l, Spark.External.SparkSDKUtil.GetPackagePath());
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPackageSignature_s(IntPtr l)
	{
		try
		{
			pushValue(l, Spark.External.SparkSDKUtil.GetPackageSignature());
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPackageMetaData_s(IntPtr l)
	{
		try
		{
			// The meta-data key comes from slot 1, and the value found for it is returned to Lua.
			string key;
			checkType(l, 1, out key);
			pushValue(l, Spark.External.SparkSDKUtil.GetPackageMetaData(key));
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPersistentDataPath_s(IntPtr l)
	{
		try
		{
			pushValue(l, Spark.External.SparkSDKUtil.GetPersistentDataPath());
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetInternalDataPath_s(IntPtr l)
	{
		try
		{
			pushValue(l, Spark.External.SparkSDKUtil.GetInternalDataPath());
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetClipboardData_s(IntPtr l)
	{
		try
		{
			string content;
			checkType(l, 1, out content);
			Spark.External.SparkSDKUtil.SetClipboardData(content);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddLocalNotification_s(IntPtr l)
	{
		try
		{
			// Arguments are positional: id, message, start timestamp and interval, in that order;
			// the two timestamps are read as 64-bit integers.
			int notifyId;
			checkType(l, 1, out notifyId);
			string notifyMsg;
			checkType(l, 2, out notifyMsg);
			long timestampStart;
			checkType(l, 3, out timestampStart);
			long timestampInterval;
			checkType(l, 4, out timestampInterval);
			Spark.External.SparkSDKUtil.AddLocalNotification(notifyId, notifyMsg, timestampStart, timestampInterval);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveLocalNotification_s(IntPtr l)
	{
		try
		{
			int notifyId;
			checkType(l, 1, out notifyId);
			Spark.External.SparkSDKUtil.RemoveLocalNotification(notifyId);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LogHandledException_s(IntPtr l)
	{
		try
		{
			// Overloads are chosen by argument count alone. One argument must be an Exception
			// object, and three must be the name, reason and stack-trace strings. Any other count,
			// for example two, raises "No matched override function to call".
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				Exception exception;
				checkType<Exception>(l, 1, out exception);
				Spark.External.SparkSDKUtil.LogHandledException(exception);
				return 0;
			}
			if (argc == 3)
			{
				string name;
				checkType(l, 1, out name);
				string reason;
				checkType(l, 2, out reason);
				string stackTrace;
				checkType(l, 3, out stackTrace);
				Spark.External.SparkSDKUtil.LogHandledException(name, reason, stackTrace);
				return 0;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		// Fetches the table for the full type name, and the wrappers below are added into it.
		getTypeTable(l, "Spark.External.SparkSDKUtil");
		addMember(l, Call_s);
		addMember(l, CallStatic_s);
		addMember(l, GetPackageName_s);
		addMember(l, GetPackageVersion_s);
		addMember(l, GetPackagePath_s);
		addMember(l, GetPackageSignature_s);
		addMember(l, GetPackageMetaData_s);
		addMember(l, GetPersistentDataPath_s);
		addMember(l, GetInternalDataPath_s);
		addMember(l, SetClipboardData_s);
		addMember(l, AddLocalNotification_s);
		addMember(l, RemoveLocalNotification_s);
		addMember(l, LogHandledException_s);
		// Null is passed where HTTPLoader and HTTPRequest pass their constructor, so no
		// constructor is registered for this static class.
		createTypeMetatable(l, null, typeof(Spark.External.SparkSDKUtil));
	}
}
