/*
 * Binds Spark.HTTPLoader instances to Lua. It exposes a constructor taking the worker count, the
 * Load, Start and Stop methods, and the loader's progress counters as properties. Instance
 * wrappers take the loader from slot 1 via checkSelf, so Lua calls them with method syntax and
 * their own arguments begin at slot 2. The type is registered with EventDispatcher named as its
 * base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Spark_HTTPLoader : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			int threadCount;
			// Slot 1 holds the type table the constructor was called on, so the thread count is
			// read from slot 2.
			checkType(l, 2, out threadCount);
			var loader = new Spark.HTTPLoader(threadCount);
			pushValue(l, loader);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Load(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			string url;
			checkType(l, 2, out url);
			// The url must contain a file name, or Load ignores it; the download is saved under
			// that name.
			int retryTimes;
			checkType(l, 3, out retryTimes);
			loader.Load(url, retryTimes);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Start(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			// Starts the workers on the items loaded so far; later loads join the queue.
			loader.Start();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Stop(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			// Stop marks every request as loaded and deletes the files of downloads still in
			// progress.
			loader.Stop();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_threadCount(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			pushValue(l, loader.threadCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_threadCount(IntPtr l)
	{
		try
		{
			// Changing threadCount only affects the next Start, since Start reads it once to
			// decide how many workers to queue.
			var loader = (Spark.HTTPLoader) checkSelf(l);
			int threadCount;
			checkType(l, 2, out threadCount);
			loader.threadCount = threadCount;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_errorCount(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			pushValue(l, loader.errorCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_requestLoaded(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			// requestLoaded counts both successful requests and failed ones that ran out of
			// retries, so it reaches requestTotal when the batch ends.
			pushValue(l, loader.requestLoaded);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_requestTotal(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			pushValue(l, loader.requestTotal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bytesLoaded(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			// bytesLoaded and bytesTotal are sums over the latest file each worker has handled,
			// updated on each progress report, not totals for the whole batch.
			pushValue(l, loader.bytesLoaded);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bytesTotal(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			pushValue(l, loader.bytesTotal);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_running(IntPtr l)
	{
		try
		{
			var loader = (Spark.HTTPLoader) checkSelf(l);
			pushValue(l, loader.running);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "Spark.HTTPLoader");
		addMember(l, Load);
		addMember(l, Start);
		addMember(l, Stop);
		// The trailing true marks instance properties, unlike the false used for HTTPRequest's
		// static timeout. A null setter leaves the property read-only from Lua.
		addMember(l, "threadCount", get_threadCount, set_threadCount, true);
		addMember(l, "errorCount", get_errorCount, null, true);
		addMember(l, "requestLoaded", get_requestLoaded, null, true);
		addMember(l, "requestTotal", get_requestTotal, null, true);
		addMember(l, "bytesLoaded", get_bytesLoaded, null, true);
		addMember(l, "bytesTotal", get_bytesTotal, null, true);
		addMember(l, "running", get_running, null, true);
		createTypeMetatable(l, constructor, typeof(Spark.HTTPLoader), typeof(Spark.EventDispatcher));
	}
}
