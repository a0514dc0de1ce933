#if UNITY_EDITOR || UNITY_IPHONE || UNITY_ANDROID
using System;
using SLua;
using LuaInterface;
using Spark;
public class Lua_Spark_Compression : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Compress_s(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);
			if(count==1){
				System.Byte[] a1;
				checkType(l,1,out a1);
				System.Byte[] ret=Spark.Compression.Compress(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(count==2){
				System.Byte[] a1;
				checkType(l,1,out a1);
				Spark.Compression.Algorithm a2;
				checkEnum(l,2,out a2);
				System.Byte[] ret=Spark.Compression.Compress(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(count==3){
				System.Byte[] a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				System.Byte[] ret=Spark.Compression.Compress(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(count==4){
				System.Byte[] a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				Spark.Compression.Algorithm a4;
				checkEnum(l,4,out a4);
				System.Byte[] ret=Spark.Compression.Compress(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			else{
				LuaDLL.luaL_error(l, "No matched override function to call");
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Uncompress_s(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);
			if(count==1){
				System.Byte[] a1;
				checkType(l,1,out a1);
				System.Byte[] ret=Spark.Compression.Uncompress(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(count==2){
				System.Byte[] a1;
				checkType(l,1,out a1);
				Spark.Compression.Algorithm a2;
				checkEnum(l,2,out a2);
				System.Byte[] ret=Spark.Compression.Uncompress(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(count==3){
				System.Byte[] a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				System.Byte[] ret=Spark.Compression.Uncompress(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(count==4){
				System.Byte[] a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				Spark.Compression.Algorithm a4;
				checkEnum(l,4,out a4);
				System.Byte[] ret=Spark.Compression.Uncompress(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			else{
				LuaDLL.luaL_error(l, "No matched override function to call");
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l)
	{
		getTypeTable(l,
			"Spark.Compression");
		addMember(l,
			Compress_s);
		addMember(l,
			Uncompress_s);
		createTypeMetatable(l, null, typeof(Spark.Compression));
	}
}
#endif
