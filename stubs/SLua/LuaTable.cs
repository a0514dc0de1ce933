// Stand-in for SLua's runtime: LuaTable, LuaFunction and LuaDelegation, C# handles on Lua values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using KeraLua;

namespace SLua
{
	/// <summary>A Lua value held in the registry. One handle per Lua value, so equal values give equal handles.</summary>
	public abstract class LuaVar
	{
		internal readonly LuaState m_State;
		internal readonly int m_Ref;

		internal LuaVar(LuaState state, int reference)
		{
			m_State = state;
			m_Ref = reference;
		}

		/// <summary>Calls the Lua value at the stack top with the arguments; the results come back converted.</summary>
		internal object[] PCall(int top, object[] args)
		{
			var lua = m_State.L;
			foreach (var arg in args)
				m_State.Push(lua, arg);
			if (lua.PCall(args.Length, -1, 0) != LuaStatus.OK)
			{
				var message = lua.ToString(-1);
				lua.SetTop(top);
				throw new Exception(message);
			}
			var results = new object[lua.GetTop() - top];
			for (int i = 0; i < results.Length; i++)
				results[i] = m_State.ToObject(lua, top + 1 + i);
			lua.SetTop(top);
			return results;
		}
	}

	public sealed class LuaTable : LuaVar, IEnumerable<LuaTable.TablePair>
	{
		public struct TablePair
		{
			public object key;
			public object value;
		}

		internal LuaTable(LuaState state, int reference) : base(state, reference)
		{
		}

		object Get(object key)
		{
			var lua = m_State.L;
			int top = lua.GetTop();
			lua.RawGetInteger(LuaRegistry.Index, m_State.m_IndexRef);
			return PCall(top, new[] { this, key })[0];
		}

		void Set(object key, object value)
		{
			var lua = m_State.L;
			int top = lua.GetTop();
			lua.RawGetInteger(LuaRegistry.Index, m_State.m_NewIndexRef);
			PCall(top, new[] { this, key, value });
		}

		public object this[string key]
		{
			get { return Get(key); }
			set { Set(key, value); }
		}

		public object this[int index]
		{
			get { return Get(index); }
			set { Set(index, value); }
		}

		public int length()
		{
			var lua = m_State.L;
			lua.RawGetInteger(LuaRegistry.Index, m_Ref);
			int n = lua.RawLen(-1);
			lua.Pop(1);
			return n;
		}

		/// <summary>Calls the function in the field with the arguments; null when the field holds none.</summary>
		public object invoke(string func, params object[] args)
		{
			var f = this[func] as LuaFunction;
			return f == null ? null : f.call(args);
		}

		public IEnumerator<TablePair> GetEnumerator()
		{
			var lua = m_State.L;
			var pairs = new List<TablePair>();
			lua.RawGetInteger(LuaRegistry.Index, m_Ref);
			lua.PushNil();
			while (lua.Next(-2))
			{
				pairs.Add(new TablePair { key = m_State.ToObject(lua, -2), value = m_State.ToObject(lua, -1) });
				lua.Pop(1);
			}
			lua.Pop(1);
			return pairs.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		internal Hashtable ToHashtable()
		{
			var table = new Hashtable();
			foreach (var pair in this)
				table[pair.key] = pair.value is LuaTable ? ((LuaTable)pair.value).ToHashtable() : pair.value;
			return table;
		}
	}

	public sealed class LuaFunction : LuaVar
	{
		readonly Dictionary<Type, Delegate> m_Delegates = new Dictionary<Type, Delegate>();

		internal LuaFunction(LuaState state, int reference) : base(state, reference)
		{
		}

		/// <summary>Calls the function; its first result, or null. A Lua error throws.</summary>
		public object call(params object[] args)
		{
			var results = Invoke(args);
			return results.Length > 0 ? results[0] : null;
		}

		internal object[] Invoke(object[] args)
		{
			var lua = m_State.L;
			int top = lua.GetTop();
			lua.RawGetInteger(LuaRegistry.Index, m_Ref);
			return PCall(top, args);
		}

		static object Result(object[] results, int index, Type type)
		{
			return LuaObject.ChangeType(index < results.Length ? results[index] : null, type);
		}

		/// <summary>
		/// A delegate of the type that calls this function, the same one each time. Its return value is
		/// the first result; its out parameters take the results after it.
		/// </summary>
		internal Delegate ToDelegate(Type type)
		{
			Delegate d;
			if (m_Delegates.TryGetValue(type, out d))
				return d;
			var invoke = type.GetMethod("Invoke");
			var parameters = invoke.GetParameters();
			var pars = parameters.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
			var inputs = pars.Where((p, i) => !parameters[i].IsOut).Select(p => (Expression)Expression.Convert(p, typeof(object)));
			var results = Expression.Variable(typeof(object[]), "results");
			var body = new List<Expression>
			{
				Expression.Assign(results, Expression.Call(Expression.Constant(this), typeof(LuaFunction).GetMethod("Invoke", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
					Expression.NewArrayInit(typeof(object), inputs)))
			};
			var result = typeof(LuaFunction).GetMethod("Result", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			int next = invoke.ReturnType == typeof(void) ? 0 : 1;
			for (int i = 0; i < pars.Length; i++)
			{
				if (!pars[i].IsByRef)
					continue;
				var t = pars[i].Type;
				body.Add(Expression.Assign(pars[i], Expression.Convert(Expression.Call(result, results, Expression.Constant(next++), Expression.Constant(t)), t)));
			}
			if (invoke.ReturnType != typeof(void))
				body.Add(Expression.Convert(Expression.Call(result, results, Expression.Constant(0), Expression.Constant(invoke.ReturnType)), invoke.ReturnType));
			d = Expression.Lambda(type, Expression.Block(invoke.ReturnType, new[] { results }, body), pars).Compile();
			m_Delegates[type] = d;
			return d;
		}
	}

	public static class LuaDelegation
	{
		/// <summary>
		/// Reads a delegate: a function replaces (0); {"+=", f} adds f (1); {"-=", f} removes f (2).
		/// The same Lua function always gives an equal delegate.
		/// </summary>
		public static int checkDelegate<T>(IntPtr l, int p, out T ua) where T : class
		{
			var lua = LuaState.Thread(l);
			int op = 0;
			object value;
			LuaObject.checkType(l, p, out value);
			var table = value as LuaTable;
			if (table != null)
			{
				var kind = table[1] as string;
				op = kind == "+=" ? 1 : kind == "-=" ? 2 : throw new ArgumentException("argument " + p + ": {\"+=\", f} or {\"-=\", f} expected");
				value = table[2];
			}
			ua = (T)LuaObject.ChangeType(value, typeof(T));
			return op;
		}
	}
}
