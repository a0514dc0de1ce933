// Stand-in for SLua's runtime: the Lua state over KeraLua, its object cache, type tables and LuaSvr.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using LuaInterface;

namespace SLua
{
	public class LuaState
	{
		const string Bootstrap = @"
local csprint, gc, tostr, csindex = ...
local ERR = {}
local function check(first, ...)
	if rawequal(first, ERR) then error((...), 2) end
	return first, ...
end
local function wrap(f)
	return function(...) return check(f(...)) end
end
print = function(...)
	local t = table.pack(...)
	for i = 1, t.n do t[i] = tostring(t[i]) end
	csprint(table.concat(t, '\t', 1, t.n))
end
local function defclass(name, T, methods, getters, setters, sgetters, ssetters, ctor, parent)
	local mt = {__gc = gc, __tostring = tostr, __name = name}
	mt.__index = function(self, k)
		local m = methods[k]
		if m ~= nil then return m end
		local g = getters[k]
		if g ~= nil then return g(self) end
		if parent then return parent.__index(self, k) end
	end
	mt.__newindex = function(self, k, v)
		local s = setters[k]
		if s ~= nil then return s(self, v) end
		if parent then return parent.__newindex(self, k, v) end
		error(name .. ': no property ' .. tostring(k) .. ' to set', 2)
	end
	setmetatable(T, {
		__index = function(t, k) local g = sgetters[k] if g ~= nil then return g(t) end end,
		__newindex = function(t, k, v)
			local s = ssetters[k]
			if s ~= nil then s(t, v)
			elseif sgetters[k] ~= nil then error(name .. ': no property ' .. tostring(k) .. ' to set', 2)
			else rawset(t, k, v) end
		end,
		__call = ctor,
	})
	local scope = _G
	local path = {}
	for part in string.gmatch(name, '[^%.]+') do path[#path + 1] = part end
	for i = 1, #path - 1 do
		local next = rawget(scope, path[i])
		if next == nil then next = {} rawset(scope, path[i], next) end
		scope = next
	end
	rawset(scope, path[#path], T)
	return mt
end
return ERR, wrap, defclass, setmetatable({}, {__mode = 'v'}), setmetatable({}, {__mode = 'k'}),
	{__gc = gc, __tostring = tostr, __name = 'object', __index = wrap(csindex)},
	function(t, k) return t[k] end, function(t, k, v) t[k] = v end
";

		static readonly Dictionary<IntPtr, LuaState> s_States = new Dictionary<IntPtr, LuaState>();

		internal readonly Lua L;
		internal readonly int m_IndexRef, m_NewIndexRef;
		readonly int m_ErrRef, m_WrapRef, m_DefClassRef, m_CacheRef, m_TypeTablesRef, m_ObjectMetaRef;
		readonly List<object> m_Objects = new List<object> { null };
		readonly Stack<int> m_FreeIds = new Stack<int>();
		readonly Dictionary<object, int> m_Ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		readonly Dictionary<Type, int> m_Metatables = new Dictionary<Type, int>();
		readonly List<Type> m_TypeTables = new List<Type> { null };
		readonly Dictionary<IntPtr, LuaVar> m_Vars = new Dictionary<IntPtr, LuaVar>();
		/// <summary>The C# callbacks handed to Lua, kept alive for as long as the state.</summary>
		readonly List<KeraLua.LuaFunction> m_Callbacks = new List<KeraLua.LuaFunction>();
		internal Registration m_Pending;

		internal class Registration
		{
			public string name;
			public readonly Dictionary<string, LuaCSFunction> statics = new Dictionary<string, LuaCSFunction>();
			public readonly Dictionary<string, LuaCSFunction> methods = new Dictionary<string, LuaCSFunction>();
			public readonly Dictionary<string, LuaCSFunction>[] properties =
			{
				new Dictionary<string, LuaCSFunction>(), new Dictionary<string, LuaCSFunction>(),
				new Dictionary<string, LuaCSFunction>(), new Dictionary<string, LuaCSFunction>()
			};
		}

		public LuaState()
		{
			L = new Lua();
			L.Encoding = Encoding.UTF8;
			L.OpenLibs();
			s_States[L.Handle] = this;
			if (L.LoadString(Bootstrap, "slua") != LuaStatus.OK)
				throw new Exception(L.ToString(-1));
			PushCallback(Print);
			PushCallback(Collect);
			PushCallback(ToLuaString);
			PushCallback(ReadMember);
			if (L.PCall(4, 8, 0) != LuaStatus.OK)
				throw new Exception(L.ToString(-1));
			m_NewIndexRef = L.Ref(LuaRegistry.Index);
			m_IndexRef = L.Ref(LuaRegistry.Index);
			m_ObjectMetaRef = L.Ref(LuaRegistry.Index);
			m_TypeTablesRef = L.Ref(LuaRegistry.Index);
			m_CacheRef = L.Ref(LuaRegistry.Index);
			m_DefClassRef = L.Ref(LuaRegistry.Index);
			m_WrapRef = L.Ref(LuaRegistry.Index);
			m_ErrRef = L.Ref(LuaRegistry.Index);
		}

		internal static LuaState Get(IntPtr l)
		{
			return s_States[Lua.FromIntPtr(l).MainThread.Handle];
		}

		/// <summary>The KeraLua view of a state or coroutine thread, reading strings as UTF-8.</summary>
		internal static Lua Thread(IntPtr l)
		{
			var lua = Lua.FromIntPtr(l);
			lua.Encoding = Encoding.UTF8;
			return lua;
		}

		/// <summary>Adds a folder to package.path, so require finds the scripts in it.</summary>
		public void AddSearchPath(string folder)
		{
			L.GetGlobal("package");
			L.GetField(-1, "path");
			L.PushString(L.ToString(-1) + ";" + Path.Combine(folder, "?.lua"));
			L.SetField(-3, "path");
			L.Pop(2);
		}

		/// <summary>Runs a script file; a Lua error is logged and gives false.</summary>
		public bool doFile(string path)
		{
			// SLua's doFile gives the chunk's results. This one gives only true or false, and it
			// loads the file by its path through KeraLua.
			if (L.LoadFile(path) == LuaStatus.OK && L.PCall(0, 0, 0) == LuaStatus.OK)
				return true;
			UnityEngine.Debug.LogError("Lua error: " + L.ToString(-1));
			L.Pop(1);
			return false;
		}

		public LuaFunction getFunction(string name)
		{
			L.GetGlobal(name);
			var f = ToObject(L, -1) as LuaFunction;
			L.Pop(1);
			return f;
		}

		void PushCallback(LuaCSFunction f)
		{
			KeraLua.LuaFunction callback = l => Invoke(f, l);
			m_Callbacks.Add(callback);
			L.PushCFunction(callback);
		}

		static int Invoke(LuaCSFunction f, IntPtr l)
		{
			int results;
			try
			{
				results = f(l);
			}
			catch (Exception e)
			{
				// Unlike luaL_error in the Lua C API, which never returns, the stub's luaL_error
				// returns. A binding that calls it runs on to its own return, and only then does
				// the recorded error go back to the Lua wrapper, which raises it.
				LuaDLL.luaL_error(l, e.ToString());
				results = 0;
			}
			var error = LuaDLL.TakeError();
			if (error == null)
				return results;
			var lua = Thread(l);
			lua.RawGetInteger(LuaRegistry.Index, Get(l).m_ErrRef);
			lua.PushString(error);
			return 2;
		}

		/// <summary>Pushes a C# function wrapped so that an error it records is raised in Lua.</summary>
		void PushFunction(LuaCSFunction f)
		{
			L.RawGetInteger(LuaRegistry.Index, m_WrapRef);
			PushCallback(f);
			L.PCall(1, 1, 0);
		}

		static int Print(IntPtr l)
		{
			// Lua's print goes to the console here. SLua sends it to Unity's log instead.
			Console.WriteLine(Thread(l).ToString(1));
			return 0;
		}

		static int ToLuaString(IntPtr l)
		{
			var o = Get(l).ToObject(Thread(l), 1);
			Thread(l).PushString(o == null ? "null" : o.ToString());
			return 1;
		}

		/// <summary>__index of an object whose type has no binding: its public instance field or property of that name, or nil.</summary>
		static int ReadMember(IntPtr l)
		{
			var lua = Thread(l);
			var o = Get(l).UserDataObject(lua, 1);
			var name = lua.Type(2) == LuaType.String ? lua.ToString(2, false) : "";
			var property = o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			var field = o.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
			if (property != null && property.GetIndexParameters().Length == 0)
				Get(l).Push(lua, property.GetValue(o));
			else
				Get(l).Push(lua, field != null ? field.GetValue(o) : null);
			return 1;
		}

		/// <summary>__gc of a C# object's userdata: the object leaves the cache.</summary>
		static int Collect(IntPtr l)
		{
			var state = Get(l);
			int id = Marshal.ReadInt32(Thread(l).ToUserData(1));
			var o = state.m_Objects[id];
			int current;
			if (o != null && state.m_Ids.TryGetValue(o, out current) && current == id)
				state.m_Ids.Remove(o);
			state.m_Objects[id] = null;
			state.m_FreeIds.Push(id);
			return 0;
		}

		internal void Register(Type type, LuaCSFunction ctor, Type parent)
		{
			var reg = m_Pending;
			m_Pending = null;
			L.RawGetInteger(LuaRegistry.Index, m_DefClassRef);
			L.PushString(reg.name);
			L.NewTable();
			foreach (var pair in reg.statics)
			{
				PushFunction(pair.Value);
				L.SetField(-2, pair.Key);
			}
			L.PushCopy(-1);
			int typeTable = L.Ref(LuaRegistry.Index);
			PushTable(reg.methods);
			foreach (var properties in reg.properties)
				PushTable(properties);
			if (ctor != null)
				PushFunction(ctor);
			else
				L.PushNil();
			int parentRef;
			if (parent != null && m_Metatables.TryGetValue(parent, out parentRef))
				L.RawGetInteger(LuaRegistry.Index, parentRef);
			else
				L.PushNil();
			if (L.PCall(9, 1, 0) != LuaStatus.OK)
				throw new Exception(L.ToString(-1));
			m_Metatables[type] = L.Ref(LuaRegistry.Index);
			L.RawGetInteger(LuaRegistry.Index, m_TypeTablesRef);
			L.RawGetInteger(LuaRegistry.Index, typeTable);
			L.PushInteger(m_TypeTables.Count);
			L.RawSet(-3);
			L.Pop(1);
			L.Unref(LuaRegistry.Index, typeTable);
			m_TypeTables.Add(type);
		}

		void PushTable(Dictionary<string, LuaCSFunction> functions)
		{
			L.NewTable();
			foreach (var pair in functions)
			{
				PushFunction(pair.Value);
				L.SetField(-2, pair.Key);
			}
		}

		/// <summary>The C# type whose registered type table is at index, or null.</summary>
		internal Type TypeOfTable(Lua lua, int index)
		{
			index = lua.AbsIndex(index);
			lua.RawGetInteger(LuaRegistry.Index, m_TypeTablesRef);
			lua.PushCopy(index);
			lua.RawGet(-2);
			long id = lua.IsInteger(-1) ? lua.ToInteger(-1) : 0;
			lua.Pop(2);
			return m_TypeTables[(int)id];
		}

		int MetatableOf(Type type)
		{
			int found;
			if (m_Metatables.TryGetValue(type, out found))
				return found;
			for (var t = type.BaseType; t != null; t = t.BaseType)
				if (m_Metatables.TryGetValue(t, out found))
					return found;
			return m_ObjectMetaRef;
		}

		/// <summary>Pushes a C# object as userdata of its nearest registered type; one userdata per live object.</summary>
		internal void PushObject(Lua lua, object o)
		{
			int id;
			bool byReference = !o.GetType().IsValueType;
			if (byReference && m_Ids.TryGetValue(o, out id))
			{
				lua.RawGetInteger(LuaRegistry.Index, m_CacheRef);
				if (lua.RawGetInteger(-1, id) == LuaType.UserData)
				{
					lua.Remove(-2);
					return;
				}
				lua.Pop(2);
			}
			if (m_FreeIds.Count > 0)
			{
				id = m_FreeIds.Pop();
				m_Objects[id] = o;
			}
			else
			{
				id = m_Objects.Count;
				m_Objects.Add(o);
			}
			if (byReference)
				m_Ids[o] = id;
			Marshal.WriteInt32(lua.NewUserData(4), id);
			lua.RawGetInteger(LuaRegistry.Index, MetatableOf(o.GetType()));
			lua.SetMetaTable(-2);
			lua.RawGetInteger(LuaRegistry.Index, m_CacheRef);
			lua.PushCopy(-2);
			lua.RawSetInteger(-2, id);
			lua.Pop(1);
		}

		/// <summary>The C# object of a userdata made by PushObject, or null for any other value.</summary>
		internal object UserDataObject(Lua lua, int index)
		{
			if (lua.Type(index) != LuaType.UserData)
				return null;
			index = lua.AbsIndex(index);
			int id = Marshal.ReadInt32(lua.ToUserData(index));
			if (id <= 0 || id >= m_Objects.Count)
				return null;
			lua.RawGetInteger(LuaRegistry.Index, m_CacheRef);
			lua.RawGetInteger(-1, id);
			bool ours = lua.RawEqual(-1, index);
			lua.Pop(2);
			return ours ? m_Objects[id] : null;
		}

		/// <summary>Converts any Lua value: tables and functions come as LuaTable and LuaFunction.</summary>
		internal object ToObject(Lua lua, int index)
		{
			switch (lua.Type(index))
			{
				case LuaType.Boolean:
					return lua.ToBoolean(index);
				case LuaType.Number:
					return lua.IsInteger(index) ? (object)lua.ToInteger(index) : lua.ToNumber(index);
				case LuaType.String:
					return lua.ToString(index, false);
				case LuaType.Table:
				case LuaType.Function:
					return ToVar(lua, index);
				case LuaType.UserData:
					return UserDataObject(lua, index);
				default:
					return null;
			}
		}

		LuaVar ToVar(Lua lua, int index)
		{
			var pointer = lua.ToPointer(index);
			LuaVar found;
			if (m_Vars.TryGetValue(pointer, out found))
				return found;
			lua.PushCopy(index);
			int reference = lua.Ref(LuaRegistry.Index);
			found = lua.Type(index) == LuaType.Table ? (LuaVar)new LuaTable(this, reference) : new LuaFunction(this, reference);
			m_Vars[pointer] = found;
			return found;
		}

		internal void Push(Lua lua, object o)
		{
			if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
				lua.PushNil();
			else if (o is bool)
				lua.PushBoolean((bool)o);
			else if (o is string)
				lua.PushString((string)o);
			else if (o is byte[])
				lua.PushBuffer((byte[])o);
			else if (o is LuaVar)
				lua.RawGetInteger(LuaRegistry.Index, ((LuaVar)o).m_Ref);
			else if (o is Enum || o is int || o is long || o is short || o is byte || o is sbyte || o is ushort || o is uint)
				lua.PushInteger(Convert.ToInt64(o));
			else if (o is float || o is double || o is decimal || o is ulong)
				lua.PushNumber(Convert.ToDouble(o));
			else
				PushObject(lua, o);
		}
	}

	/// <summary>Starts the game's Lua: a state with the standard libraries and every binding, then its main script.</summary>
	public class LuaSvr
	{
		public readonly LuaState luaState;

		public LuaSvr(string scriptFolder)
		{
			// The stub binds every type as soon as it is built. SLua's LuaSvr does the binding in
			// its init and reports progress through a callback.
			luaState = new LuaState();
			luaState.AddSearchPath(scriptFolder);
			BindCustom.Bind(luaState.L.Handle);
		}

		/// <summary>Runs the script, then calls its global function main with the arguments. Lua errors are logged.</summary>
		public void start(string script, params object[] args)
		{
			if (!luaState.doFile(script))
				return;
			var main = luaState.getFunction("main");
			if (main == null)
				return;
			try
			{
				main.call(args);
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogError("Lua error: " + e.Message);
			}
		}
	}
}
