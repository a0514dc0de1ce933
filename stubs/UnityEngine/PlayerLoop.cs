// Stand-in for the Unity engine: the frame loop that the host (or a test) drives, in Unity's order within a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<Object> s_PendingDestroy = new List<Object>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_Methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		/// <summary>Set by Application.Quit; the host stops running frames.</summary>
		public static bool quitRequested;

		/// <summary>
		/// Runs one frame: advances Time by deltaTime, then Start, Update, coroutines, LateUpdate,
		/// end-of-frame coroutines and the deferred Destroys.
		/// </summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = Time.unscaledDeltaTime = deltaTime;
			Time.time += deltaTime;
			Time.realtimeSinceStartup += deltaTime;
			Time.frameCount++;
			RunStarts();
			Broadcast("Update", true);
			ResumeCoroutines(false);
			RunStarts();
			Broadcast("LateUpdate", true);
			ResumeCoroutines(true);
			foreach (var obj in s_PendingDestroy.ToArray())
				Object.DestroyImmediate(obj);
			s_PendingDestroy.Clear();
		}

		/// <summary>Sends OnApplicationQuit to the behaviours of the scene.</summary>
		public static void Quit()
		{
			Broadcast("OnApplicationQuit", false);
		}

		/// <summary>Sends OnApplicationPause(paused) to the behaviours of the scene.</summary>
		public static void Pause(bool paused)
		{
			Broadcast("OnApplicationPause", false, paused);
		}

		/// <summary>
		/// Takes a new object out of the scene, as a prefab asset is: it and its children get no
		/// lifecycle messages, and Instantiate copies them into the scene. Call it before adding behaviours.
		/// </summary>
		public static GameObject MakePrefab(GameObject root)
		{
			root.m_IsAsset = true;
			return root;
		}

		internal static void DeferDestroy(Object obj)
		{
			if (!s_PendingDestroy.Contains(obj))
				s_PendingDestroy.Add(obj);
		}

		static IEnumerable<MonoBehaviour> LiveBehaviours()
		{
			foreach (var go in GameObject.s_All.ToArray())
			{
				if (go.m_Destroyed || !go.isLive)
					continue;
				foreach (var c in go.m_Components.ToArray())
				{
					var b = c as MonoBehaviour;
					if (b != null && !b.m_Destroyed && b.m_Awoken && b.isActiveAndEnabled)
						yield return b;
				}
			}
		}

		static void RunStarts()
		{
			foreach (var b in LiveBehaviours())
			{
				if (b.m_Started || b.m_Destroyed || !b.isActiveAndEnabled)
					continue;
				b.m_Started = true;
				var routine = Send(b, "Start") as IEnumerator;
				if (routine != null)
					b.StartCoroutine(routine);
			}
		}

		static void Broadcast(string method, bool startedOnly, params object[] args)
		{
			foreach (var b in LiveBehaviours())
				if ((b.m_Started || !startedOnly) && !b.m_Destroyed && b.isActiveAndEnabled)
					Send(b, method, args);
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (var c in s_Coroutines.ToArray())
			{
				if (c.m_Done || !c.IsReady(endOfFrame))
					continue;
				if (!c.Advance())
					s_Coroutines.Remove(c);
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		/// <summary>Calls a Unity message method found by name, whatever its access; exceptions are logged.</summary>
		internal static object Send(MonoBehaviour target, string method, params object[] args)
		{
			var method_ = Find(target.GetType(), method, args.Length);
			if (method_ == null)
				return null;
			try
			{
				return method_.Invoke(target, method_.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		static MethodInfo Find(Type type, string name, int argCount)
		{
			var key = new KeyValuePair<Type, string>(type, name);
			MethodInfo found;
			if (s_Methods.TryGetValue(key, out found))
				return found;
			for (var t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			{
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && (m.GetParameters().Length == argCount || m.GetParameters().Length == 0))
					{
						found = m;
						break;
					}
				}
			}
			s_Methods[key] = found;
			return found;
		}
	}
}
