using System;
using System.Collections.Generic;
using SLua;

namespace Spark
{
	/// <summary>
	/// Keeps listeners by event type and calls them when an event of that type is dispatched: higher
	/// priority first, equal priorities in the order they were added.
	/// </summary>
	[CustomLuaClass]
	public class EventDispatcher : IEventDispatcher
	{
		class Listener
		{
			public Delegate handler;
			public Action<SparkEvent> invoke;
			public int priority;
		}

		readonly IEventDispatcher m_Target;
		readonly Dictionary<string, List<Listener>> m_Listeners = new Dictionary<string, List<Listener>>();

		public EventDispatcher()
		{
			m_Target = this;
		}

		/// <summary>Events dispatched here carry target as their target.</summary>
		public EventDispatcher(IEventDispatcher target)
		{
			m_Target = target ?? this;
		}

		public void AddEventListener(string type, Action<SparkEvent> listener, int priority)
		{
			Add(type, listener, listener, priority);
		}

		public void AddEventListener<T>(string type, Action<T> listener, int priority) where T : SparkEvent
		{
			Add(type, listener, evt => listener((T)evt), priority);
		}

		/// <summary>A listener already added for the type is not added twice.</summary>
		void Add(string type, Delegate handler, Action<SparkEvent> invoke, int priority)
		{
			if (handler == null)
				return;
			List<Listener> listeners;
			if (!m_Listeners.TryGetValue(type, out listeners))
				m_Listeners[type] = listeners = new List<Listener>();
			if (listeners.Exists(l => l.handler.Equals(handler)))
				return;
			int index = listeners.FindIndex(l => l.priority < priority);
			listeners.Insert(index < 0 ? listeners.Count : index, new Listener { handler = handler, invoke = invoke, priority = priority });
		}

		public void RemoveEventListener(string type, Action<SparkEvent> listener)
		{
			Remove(type, listener);
		}

		public void RemoveEventListener<T>(string type, Action<T> listener) where T : SparkEvent
		{
			Remove(type, listener);
		}

		void Remove(string type, Delegate handler)
		{
			List<Listener> listeners;
			if (handler != null && m_Listeners.TryGetValue(type, out listeners))
				listeners.RemoveAll(l => l.handler.Equals(handler));
		}

		public void RemoveEventListeners()
		{
			m_Listeners.Clear();
		}

		public void RemoveEventListeners(string type)
		{
			m_Listeners.Remove(type);
		}

		public bool HasEventListener(string type)
		{
			List<Listener> listeners;
			return m_Listeners.TryGetValue(type, out listeners) && listeners.Count > 0;
		}

		/// <summary>Calls the listeners of the event's type with it, after setting its target.</summary>
		public void DispatchEvent(SparkEvent evt)
		{
			List<Listener> listeners;
			if (!m_Listeners.TryGetValue(evt.type, out listeners))
				return;
			evt.target = m_Target;
			foreach (var listener in listeners.ToArray())
				listener.invoke(evt);
		}
	}
}
