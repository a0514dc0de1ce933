using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spark
{
	/// <summary>
	/// Runs timeouts, intervals and per-frame updates on the main thread. A behaviour on SparkTools'
	/// hidden object ticks it every frame. Delegates are compared by equality, so a method group
	/// passed again removes what it added.
	/// </summary>
	public static class Scheduler
	{
		class Ticker : MonoBehaviour
		{
			void Update()
			{
				Tick();
			}
		}

		class Timer
		{
			public int handle;
			public Action action;
			public float due;
			/// <summary>The frame it was added in; it runs on a later one.</summary>
			public int frame;
			/// <summary>In seconds; 0 for a timeout, which runs once.</summary>
			public float interval;
		}

		static Ticker m_Ticker;
		static int m_LastHandle;
		static readonly List<Timer> m_Timers = new List<Timer>();
		static readonly List<Action> m_Updates = new List<Action>();

		static void EnsureTicker()
		{
			if (m_Ticker == null)
				m_Ticker = SparkTools.AddComponent<Ticker>();
		}

		/// <summary>Runs the action on a later frame.</summary>
		public static int Timeout(Action action)
		{
			return Timeout(action, 0);
		}

		public static int Timeout(Action action, int ms)
		{
			return Add(action, ms, 0);
		}

		/// <summary>Runs the action on a later frame, then every ms.</summary>
		public static int Interval(Action action, int ms)
		{
			return Add(action, 0, ms / 1000f);
		}

		static int Add(Action action, int ms, float interval)
		{
			EnsureTicker();
			var timer = new Timer { handle = ++m_LastHandle, action = action, due = Time.time + ms / 1000f, frame = Time.frameCount, interval = interval };
			m_Timers.Add(timer);
			return timer.handle;
		}

		/// <summary>Cancels the timeout or interval and sets the handle to 0.</summary>
		public static void Remove(ref int handle)
		{
			var h = handle;
			m_Timers.RemoveAll(t => t.handle == h);
			handle = 0;
		}

		/// <summary>Runs the action every frame until it is removed; adding it again changes nothing.</summary>
		public static void Update(Action action)
		{
			EnsureTicker();
			if (!m_Updates.Contains(action))
				m_Updates.Add(action);
		}

		public static void Remove(Action action)
		{
			m_Updates.Remove(action);
		}

		static void Tick()
		{
			foreach (var action in m_Updates.ToArray())
				if (m_Updates.Contains(action))
					action();
			foreach (var timer in m_Timers.ToArray())
			{
				if (Time.time < timer.due || Time.frameCount == timer.frame || !m_Timers.Contains(timer))
					continue;
				if (timer.interval > 0)
					timer.due += timer.interval;
				else
					m_Timers.Remove(timer);
				timer.action();
			}
		}
	}
}
