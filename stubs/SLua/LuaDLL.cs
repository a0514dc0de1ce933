// Stand-in for SLua's runtime: the LuaDLL calls and attributes the bindings use, over KeraLua.
using System;

namespace LuaInterface
{
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	public static class LuaDLL
	{
		static string s_PendingError;

		public static int lua_gettop(IntPtr luaState)
		{
			return KeraLua.Lua.FromIntPtr(luaState).GetTop();
		}

		/// <summary>
		/// Records the error instead of raising it: a longjmp out of managed code would crash .NET.
		/// The Lua wrapper around the C# function raises it with error() once the function returns.
		/// </summary>
		public static void luaL_error(IntPtr luaState, string message)
		{
			s_PendingError = message;
		}

		internal static string TakeError()
		{
			var message = s_PendingError;
			s_PendingError = null;
			return message;
		}
	}
}

namespace SLua
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	public sealed class CustomLuaClassAttribute : Attribute
	{
	}
}
