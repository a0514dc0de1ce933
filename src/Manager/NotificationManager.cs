using System;
using System.Collections.Generic;

namespace Manager
{
	/// <summary>
	/// Passes named notifications to their subscribers.
	/// </summary>
	public class NotificationManager
	{
		public static readonly NotificationManager Instance = new NotificationManager();

		readonly Dictionary<string, Action<MessageObject>> m_Subscribers = new Dictionary<string, Action<MessageObject>>();

		public void Subscribe(string name, Action<MessageObject> handler)
		{
			Action<MessageObject> handlers;
			m_Subscribers.TryGetValue(name, out handlers);
			m_Subscribers[name] = handlers + handler;
		}

		/// <summary>Calls each subscriber of the name with a MessageObject holding the name and value.</summary>
		public void Notify(string name, object value = null)
		{
			Action<MessageObject> handlers;
			if (m_Subscribers.TryGetValue(name, out handlers) && handlers != null)
				handlers(new MessageObject(name, value));
		}
	}
}
