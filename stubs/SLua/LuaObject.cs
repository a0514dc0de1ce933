// Stand-in for SLua's runtime: LuaObject, the base of the bindings, with its registration, argument checks and pushes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using KeraLua;
using LuaInterface;

namespace SLua
{
	public class LuaObject
	{
		public static void getTypeTable(IntPtr l, string name)
		{
			// Only the type's name is kept here, in C#, until createTypeMetatable. SLua's
			// getTypeTable builds its tables on the Lua stack instead. So addMember or
			// createTypeMetatable called without it first fails on a null registration.
			LuaState.Get(l).m_Pending = new LuaState.Registration { name = name };
		}

		/// <summary>A function whose name ends in _s is static, under the name without it; any other is an instance method.</summary>
		public static void addMember(IntPtr l, LuaCSFunction func)
		{
			var reg = LuaState.Get(l).m_Pending;
			var name = func.Method.Name;
			if (name.EndsWith("_s"))
				reg.statics[name.Substring(0, name.Length - 2)] = func;
			else
				reg.methods[name] = func;
		}

		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
		{
			var properties = LuaState.Get(l).m_Pending.properties;
			int kind = instance ? 0 : 2;
			if (get != null)
				properties[kind][name] = get;
			if (set != null)
				properties[kind + 1][name] = set;
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
		{
			createTypeMetatable(l, con, self, null);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			LuaState.Get(l).Register(self, con, parent);
		}

		public static object checkSelf(IntPtr l)
		{
			var o = LuaState.Get(l).UserDataObject(LuaState.Thread(l), 1);
			if (o == null)
				throw Expected(l, 1, "self");
			return o;
		}

		static Exception Expected(IntPtr l, int p, string what)
		{
			var lua = LuaState.Thread(l);
			return new ArgumentException("argument " + p + ": " + what + " expected, got " + lua.TypeName(lua.Type(p)));
		}

		static double Number(IntPtr l, int p)
		{
			var lua = LuaState.Thread(l);
			if (!lua.IsNumber(p))
				throw Expected(l, p, "number");
			return lua.ToNumber(p);
		}

		public static bool checkType(IntPtr l, int p, out bool v)
		{
			var lua = LuaState.Thread(l);
			if (!lua.IsBoolean(p))
				throw Expected(l, p, "boolean");
			v = lua.ToBoolean(p);
			return true;
		}

		/// <summary>A number read as int or long truncates; integers and floats are both taken. An int wraps to 32 bits.</summary>
		public static bool checkType(IntPtr l, int p, out int v)
		{
			v = (int)(long)Number(l, p);
			return true;
		}

		public static bool checkType(IntPtr l, int p, out long v)
		{
			v = (long)Number(l, p);
			return true;
		}

		public static bool checkType(IntPtr l, int p, out float v)
		{
			v = (float)Number(l, p);
			return true;
		}

		public static bool checkType(IntPtr l, int p, out double v)
		{
			v = Number(l, p);
			return true;
		}

		public static bool checkType(IntPtr l, int p, out string v)
		{
			var lua = LuaState.Thread(l);
			if (lua.IsNoneOrNil(p))
				v = null;
			else if (lua.Type(p) == LuaType.String)
				v = lua.ToString(p, false);
			else if (lua.Type(p) == LuaType.Number)
				v = (string)ChangeType(LuaState.Get(l).ToObject(lua, p), typeof(string));
			else
				throw Expected(l, p, "string");
			return true;
		}

		/// <summary>A Lua string gives its bytes.</summary>
		public static bool checkType(IntPtr l, int p, out byte[] v)
		{
			var lua = LuaState.Thread(l);
			if (lua.Type(p) == LuaType.String)
				v = lua.ToBuffer(p, false);
			else
				v = (byte[])ChangeType(LuaState.Get(l).ToObject(lua, p), typeof(byte[]));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out object v)
		{
			v = LuaState.Get(l).ToObject(LuaState.Thread(l), p);
			return true;
		}

		/// <summary>A Type comes as a registered type table, a Type userdata or a type name.</summary>
		public static bool checkType(IntPtr l, int p, out Type v)
		{
			var lua = LuaState.Thread(l);
			var state = LuaState.Get(l);
			if (lua.Type(p) == LuaType.Table)
				v = state.TypeOfTable(lua, p);
			else if (lua.Type(p) == LuaType.String)
				v = FindType(lua.ToString(p, false));
			else
				v = state.UserDataObject(lua, p) as Type;
			if (v == null)
				throw Expected(l, p, "type");
			return true;
		}

		static Type FindType(string name)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				var type = assembly.GetType(name);
				if (type != null)
					return type;
			}
			return null;
		}

		public static bool checkType(IntPtr l, int p, out LuaTable v)
		{
			var lua = LuaState.Thread(l);
			if (!lua.IsNoneOrNil(p) && lua.Type(p) != LuaType.Table)
				throw Expected(l, p, "table");
			v = LuaState.Get(l).ToObject(lua, p) as LuaTable;
			return true;
		}

		public static bool checkType(IntPtr l, int p, out LuaFunction v)
		{
			var lua = LuaState.Thread(l);
			if (!lua.IsNoneOrNil(p) && lua.Type(p) != LuaType.Function)
				throw Expected(l, p, "function");
			v = LuaState.Get(l).ToObject(lua, p) as LuaFunction;
			return true;
		}

		/// <summary>Userdata of T, nil, or a value that converts: a table to a Hashtable or Dictionary, a number to a number type.</summary>
		public static bool checkType<T>(IntPtr l, int p, out T v)
		{
			v = (T)ChangeType(LuaState.Get(l).ToObject(LuaState.Thread(l), p), typeof(T));
			return true;
		}

		public static bool checkEnum<T>(IntPtr l, int p, out T o) where T : struct
		{
			return checkType(l, p, out o);
		}

		/// <summary>Every argument from p on.</summary>
		public static bool checkParams<T>(IntPtr l, int p, out T[] pars)
		{
			int top = LuaDLL.lua_gettop(l);
			pars = new T[Math.Max(0, top - p + 1)];
			for (int i = 0; i < pars.Length; i++)
				checkType(l, p + i, out pars[i]);
			return true;
		}

		/// <summary>True when the arguments from 'from' to 'total' are as many as the types and each can convert.</summary>
		public static bool matchType(IntPtr l, int total, int from, params Type[] t)
		{
			if (total - from + 1 != t.Length)
				return false;
			for (int i = 0; i < t.Length; i++)
				if (!CanConvert(l, from + i, t[i]))
					return false;
			return true;
		}

		static bool CanConvert(IntPtr l, int p, Type t)
		{
			var lua = LuaState.Thread(l);
			if (t == typeof(object))
				return true;
			switch (lua.Type(p))
			{
				case LuaType.None:
				case LuaType.Nil:
					return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
				case LuaType.Boolean:
					return t == typeof(bool);
				case LuaType.Number:
					return t.IsEnum || (t.IsPrimitive && t != typeof(bool) && t != typeof(char) && t != typeof(IntPtr));
				case LuaType.String:
					return t == typeof(string) || t == typeof(byte[]) || t == typeof(Type) || (t == typeof(char) && lua.RawLen(p) == 1);
				case LuaType.Table:
					return t == typeof(LuaTable) || typeof(IDictionary).IsAssignableFrom(t)
						|| (t == typeof(Type) && LuaState.Get(l).TypeOfTable(lua, p) != null);
				case LuaType.Function:
					return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
				case LuaType.UserData:
					return t.IsInstanceOfType(LuaState.Get(l).UserDataObject(lua, p));
				default:
					return false;
			}
		}

		/// <summary>Converts a value read from Lua to the type a C# member takes.</summary>
		internal static object ChangeType(object v, Type t)
		{
			if (v == null)
				return t.IsValueType && Nullable.GetUnderlyingType(t) == null ? Activator.CreateInstance(t) : null;
			if (t.IsInstanceOfType(v))
				return v;
			t = Nullable.GetUnderlyingType(t) ?? t;
			var s = v as string;
			if (t.IsEnum)
				return s != null ? Enum.Parse(t, s) : Enum.ToObject(t, Convert.ToInt64(v));
			if (s != null && t == typeof(byte[]))
				return Encoding.UTF8.GetBytes(s);
			if (s != null && t == typeof(char) && s.Length == 1)
				return s[0];
			if ((v is long || v is double) && t == typeof(string))
				return Convert.ToString(v, CultureInfo.InvariantCulture);
			if ((v is long || v is double) && t.IsPrimitive && t != typeof(bool))
			{
				if (v is double && t != typeof(float) && t != typeof(double))
					v = Math.Truncate((double)v);
				return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
			}
			var table = v as LuaTable;
			if (table != null && t.IsAssignableFrom(typeof(Hashtable)))
				return table.ToHashtable();
			if (table != null && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				var dictionary = (IDictionary)Activator.CreateInstance(t);
				var types = t.GetGenericArguments();
				foreach (var pair in table)
					dictionary[ChangeType(pair.key, types[0])] = ChangeType(pair.value, types[1]);
				return dictionary;
			}
			var function = v as LuaFunction;
			if (function != null && typeof(Delegate).IsAssignableFrom(t))
				return function.ToDelegate(t);
			throw new InvalidCastException("can't convert " + v.GetType().Name + " to " + t.Name);
		}

		public static void pushValue(IntPtr l, bool o)
		{
			LuaState.Thread(l).PushBoolean(o);
		}

		public static void pushValue(IntPtr l, int o)
		{
			LuaState.Thread(l).PushInteger(o);
		}

		public static void pushValue(IntPtr l, long o)
		{
			LuaState.Thread(l).PushInteger(o);
		}

		public static void pushValue(IntPtr l, float o)
		{
			LuaState.Thread(l).PushNumber(o);
		}

		public static void pushValue(IntPtr l, double o)
		{
			LuaState.Thread(l).PushNumber(o);
		}

		public static void pushValue(IntPtr l, string o)
		{
			pushValue(l, (object)o);
		}

		/// <summary>Bytes go to Lua as a string; null gives nil.</summary>
		public static void pushValue(IntPtr l, byte[] o)
		{
			pushValue(l, (object)o);
		}

		public static void pushValue(IntPtr l, LuaTable o)
		{
			pushValue(l, (object)o);
		}

		/// <summary>A destroyed object gives nil, by Unity's null rule.</summary>
		public static void pushValue(IntPtr l, UnityEngine.Object o)
		{
			pushValue(l, (object)o);
		}

		/// <summary>Numbers, strings, booleans and enums as Lua values; any other object as userdata.</summary>
		public static void pushValue(IntPtr l, object o)
		{
			LuaState.Get(l).Push(LuaState.Thread(l), o);
		}
	}
}
