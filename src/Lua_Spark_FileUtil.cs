/*
 * Exposes Spark.FileUtil's static hashing and file functions to Lua. Each wrapper reads positional
 * arguments from slot 1, calls FileUtil and pushes at most one result. Exceptions become Lua
 * errors, although the read and write calls catch their own I/O errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Spark_FileUtil : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMD5Hash_s(IntPtr l)
	{
		try
		{
			// The byte[] overload is tried before the string one. A string is taken as a file
			// name, and the name of a missing file gives an empty string rather than an error.
			int argc = LuaDLL.lua_gettop(l);
			if (matchType(l, argc, 1, typeof(byte[])))
			{
				byte[] bytes;
				checkType(l, 1, out bytes);
				pushValue(l, Spark.FileUtil.GetMD5Hash(bytes));
				return 1;
			}
			if (matchType(l, argc, 1, typeof(string)))
			{
				string filename;
				checkType(l, 1, out filename);
				pushValue(l, Spark.FileUtil.GetMD5Hash(filename));
				return 1;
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
	public static int MakeDirs_s(IntPtr l)
	{
		try
		{
			string fullPath;
			// With fileIncluded true, the last path segment is a file name and only its parent
			// directories are created.
			checkType(l, 1, out fullPath);
			bool fileIncluded;
			checkType(l, 2, out fileIncluded);
			Spark.FileUtil.MakeDirs(fullPath, fileIncluded);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReadBytes_s(IntPtr l)
	{
		try
		{
			string fileName;
			checkType(l, 1, out fileName);
			// ReadBytes returns null on any read failure, so the Lua side gets no bytes rather
			// than an error.
			byte[] bytes = Spark.FileUtil.ReadBytes(fileName);
			pushValue(l, bytes);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReadString_s(IntPtr l)
	{
		try
		{
			string fileName;
			checkType(l, 1, out fileName);
			pushValue(l, Spark.FileUtil.ReadString(fileName));
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WriteBytes_s(IntPtr l)
	{
		try
		{
			string fullPath;
			checkType(l, 1, out fullPath);
			byte[] bytes;
			checkType(l, 2, out bytes);
			// WriteBytes replaces an existing file and creates missing directories. Failures are
			// only logged, so Lua is not told that the write failed.
			Spark.FileUtil.WriteBytes(fullPath, bytes);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WriteString_s(IntPtr l)
	{
		try
		{
			string fullPath;
			checkType(l, 1, out fullPath);
			string str;
			checkType(l, 2, out str);
			Spark.FileUtil.WriteString(fullPath, str);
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
		getTypeTable(l, "Spark.FileUtil");
		addMember(l, GetMD5Hash_s);
		addMember(l, MakeDirs_s);
		addMember(l, ReadBytes_s);
		addMember(l, ReadString_s);
		addMember(l, WriteBytes_s);
		addMember(l, WriteString_s);
		createTypeMetatable(l, null, typeof(Spark.FileUtil));
	}
}
