/*
 * Exposes Spark.HTTPRequest's static Get and Post functions and its timeout to Lua. Get_s and
 * Post_s pick a C# overload from the argument count and, where counts tie, from the Lua types of
 * the arguments. Candidates are tried in a fixed order, and "No matched override function to call"
 * is raised when none fits. In every branch the last argument is a Lua function, converted to an
 * Action that receives the HTTPResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using SLua;

public class Lua_Spark_HTTPRequest : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			var request = new Spark.HTTPRequest();
			pushValue(l, request);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Get_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// Two arguments can only mean url and callback, so this branch checks no types.
			if (argc == 2)
			{
				string url;
				checkType(l, 1, out url);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 2, out handle);
				Spark.HTTPRequest.Get(url, handle);
				return 0;
			}
			// With three arguments, a Hashtable is tried before a string dictionary. A Lua table
			// that matches both is therefore sent as query fields rather than as headers.
			if (matchType(l, argc, 1, typeof(string), typeof(Hashtable), typeof(Action<Spark.HTTPRequest.HTTPResponse>)))
			{
				string url;
				checkType(l, 1, out url);
				Hashtable data;
				checkType<Hashtable>(l, 2, out data);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 3, out handle);
				Spark.HTTPRequest.Get(url, data, handle);
				return 0;
			}
			if (matchType(l, argc, 1, typeof(string), typeof(Dictionary<string, string>), typeof(Action<Spark.HTTPRequest.HTTPResponse>)))
			{
				string url;
				checkType(l, 1, out url);
				Dictionary<string, string> headers;
				checkType(l, 2, out headers);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 3, out handle);
				Spark.HTTPRequest.Get(url, headers, handle);
				return 0;
			}
			// Four arguments are read as url, fields, headers and callback without a matchType
			// test.
			if (argc == 4)
			{
				string url;
				checkType(l, 1, out url);
				Hashtable data;
				checkType<Hashtable>(l, 2, out data);
				Dictionary<string, string> headers;
				checkType(l, 3, out headers);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 4, out handle);
				Spark.HTTPRequest.Get(url, data, headers, handle);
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Post_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// As in Get_s, two arguments are url and callback.
			if (argc == 2)
			{
				string url;
				checkType(l, 1, out url);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 2, out handle);
				Spark.HTTPRequest.Post(url, handle);
				return 0;
			}
			// Byte array is tried first.
			if (matchType(l, argc, 1, typeof(string), typeof(byte[]), typeof(Action<Spark.HTTPRequest.HTTPResponse>)))
			{
				string url;
				checkType(l, 1, out url);
				byte[] bytes;
				checkType(l, 2, out bytes);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 3, out handle);
				Spark.HTTPRequest.Post(url, bytes, handle);
				return 0;
			}
			// Hashtable fields are sent as a form body.
			if (matchType(l, argc, 1, typeof(string), typeof(Hashtable), typeof(Action<Spark.HTTPRequest.HTTPResponse>)))
			{
				string url;
				checkType(l, 1, out url);
				Hashtable data;
				checkType<Hashtable>(l, 2, out data);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 3, out handle);
				Spark.HTTPRequest.Post(url, data, handle);
				return 0;
			}
			// Reached only when slot 2 is neither byte[] nor Hashtable; the dictionary is sent as
			// request headers with an empty form body.
			if (matchType(l, argc, 1, typeof(string), typeof(Dictionary<string, string>), typeof(Action<Spark.HTTPRequest.HTTPResponse>)))
			{
				string url;
				checkType(l, 1, out url);
				Dictionary<string, string> headers;
				checkType(l, 2, out headers);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 3, out handle);
				Spark.HTTPRequest.Post(url, headers, handle);
				return 0;
			}
			// The four-argument forms test byte[] before Hashtable as the body, each followed by a
			// header dictionary.
			if (matchType(l, argc, 1, typeof(string), typeof(byte[]), typeof(Dictionary<string, string>), typeof(Action<Spark.HTTPRequest.HTTPResponse>)))
			{
				string url;
				checkType(l, 1, out url);
				byte[] bytes;
				checkType(l, 2, out bytes);
				Dictionary<string, string> headers;
				checkType(l, 3, out headers);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 4, out handle);
				Spark.HTTPRequest.Post(url, bytes, headers, handle);
				return 0;
			}
			if (matchType(l, argc, 1, typeof(string), typeof(Hashtable), typeof(Dictionary<string, string>), typeof(Action<Spark.HTTPRequest.HTTPResponse>)))
			{
				string url;
				checkType(l, 1, out url);
				Hashtable data;
				checkType<Hashtable>(l, 2, out data);
				Dictionary<string, string> headers;
				checkType(l, 3, out headers);
				Action<Spark.HTTPRequest.HTTPResponse> handle;
				LuaDelegation.checkDelegate(l, 4, out handle);
				Spark.HTTPRequest.Post(url, data, headers, handle);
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_timeout(IntPtr l)
	{
		try
		{
			// timeout is static, so no checkSelf is done and nothing is read from the stack.
			pushValue(l, Spark.HTTPRequest.timeout);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_timeout(IntPtr l)
	{
		try
		{
			int timeout;
			// Index 2 because slot 1 is the table; value is in seconds.
			checkType(l, 2, out timeout);
			Spark.HTTPRequest.timeout = timeout;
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
		getTypeTable(l, "Spark.HTTPRequest");
		addMember(l, Get_s);
		addMember(l, Post_s);
		// timeout is registered as a static property with both a getter and a setter, so Lua can
		// read and change it.
		addMember(l, "timeout", get_timeout, set_timeout, false);
		// Passing constructor lets Lua create HTTPRequest objects, although every function bound
		// here is static.
		createTypeMetatable(l, constructor, typeof(Spark.HTTPRequest));
	}
}
