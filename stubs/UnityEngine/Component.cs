// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour with its lifecycle and coroutines.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		public Transform transform
		{
			get { return m_GameObject != null ? m_GameObject.transform : null; }
		}

		public override string name
		{
			get { return m_GameObject != null ? m_GameObject.name : base.name; }
			set
			{
				if (m_GameObject != null)
					m_GameObject.name = value;
				else
					base.name = value;
			}
		}

		/// <summary>The object's Renderer, as Unity 4 gave it.</summary>
		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return m_GameObject.GetComponent(type);
		}

		public Component[] GetComponents(Type type)
		{
			return m_GameObject.GetComponents(type);
		}

		public T GetComponentInChildren<T>()
		{
			return m_GameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return m_GameObject.GetComponentsInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return m_GameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public T GetComponentInParent<T>()
		{
			return m_GameObject.GetComponentInParent<T>();
		}

		public T[] GetComponentsInParent<T>()
		{
			return m_GameObject.GetComponentsInParent<T>();
		}

		internal virtual void DestroyComponent()
		{
			m_GameObject.m_Components.Remove(this);
			m_Destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				var b = this as MonoBehaviour;
				if (b != null && m_GameObject != null && m_GameObject.isLive)
				{
					if (value)
						b.Activate();
					else
						b.Deactivate(false);
				}
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Awoken;
		[NonSerialized] internal bool m_EnableSent;
		[NonSerialized] internal bool m_Started;

		/// <summary>Awake once, then OnEnable, when the object is live and the behaviour enabled.</summary>
		internal void Activate()
		{
			if (!m_Awoken)
			{
				m_Awoken = true;
				PlayerLoop.Send(this, "Awake");
			}
			if (enabled && !m_EnableSent && !m_Destroyed && m_GameObject.activeInHierarchy)
			{
				m_EnableSent = true;
				PlayerLoop.Send(this, "OnEnable");
			}
		}

		internal void Deactivate(bool objectInactive)
		{
			if (m_EnableSent)
			{
				m_EnableSent = false;
				PlayerLoop.Send(this, "OnDisable");
			}
			if (objectInactive)
				StopAllCoroutines();
		}

		internal void SendDestroy()
		{
			Deactivate(true);
			if (m_Awoken)
				PlayerLoop.Send(this, "OnDestroy");
		}

		internal override void DestroyComponent()
		{
			SendDestroy();
			base.DestroyComponent();
		}

		/// <summary>Runs the routine up to its first yield now, then once per frame as Unity does.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			// This stub starts the routine even when the object is inactive; Unity refuses there
			// and logs an error.
			var coroutine = new Coroutine(this, routine);
			if (coroutine.Advance())
				PlayerLoop.s_Coroutines.Add(coroutine);
			return coroutine;
		}

		public void StopCoroutine(IEnumerator routine)
		{
			PlayerLoop.s_Coroutines.RemoveAll(c => c.m_Routine == routine && c.m_Owner == this && c.Stop());
		}

		public void StopCoroutine(Coroutine routine)
		{
			PlayerLoop.s_Coroutines.RemoveAll(c => c == routine && c.Stop());
		}

		public void StopAllCoroutines()
		{
			PlayerLoop.s_Coroutines.RemoveAll(c => c.m_Owner == this && c.Stop());
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>A running coroutine; yielding it waits until it ends.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Routine;
		internal bool m_Done;
		object m_Wait;
		int m_WaitFrame;
		float m_WaitUntil;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Routine = routine;
		}

		internal bool Stop()
		{
			m_Done = true;
			return true;
		}

		/// <summary>Steps the routine to its next yield; false once it has ended.</summary>
		internal bool Advance()
		{
			bool more;
			try
			{
				more = m_Routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				m_Done = true;
				return false;
			}
			m_Wait = m_Routine.Current;
			var nested = m_Wait as IEnumerator;
			if (nested != null)
				m_Wait = m_Owner.StartCoroutine(nested);
			m_WaitFrame = Time.frameCount;
			var seconds = m_Wait as WaitForSeconds;
			if (seconds != null)
				m_WaitUntil = Time.time + seconds.m_Seconds;
			return true;
		}

		internal bool IsReady(bool endOfFrame)
		{
			if (m_Wait is WaitForEndOfFrame)
				return endOfFrame;
			if (endOfFrame)
				return false;
			var other = m_Wait as Coroutine;
			if (other != null)
				return other.m_Done;
			if (m_Wait is WaitForSeconds)
				return Time.time >= m_WaitUntil;
			return Time.frameCount > m_WaitFrame;
		}
	}
}
