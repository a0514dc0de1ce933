// Stand-in for the Unity engine: GameObject, its components and its active state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> s_All = new List<GameObject>();
		/// <summary>While above 0, new components get no lifecycle messages (Instantiate is building).</summary>
		internal static int s_Building;

		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		/// <summary>A prefab asset's root: it and its children are outside the running scene and get no lifecycle messages.</summary>
		internal bool m_IsAsset;
		internal bool m_DontDestroyOnLoad;

		/// <summary>
		/// This is a plain field with no range check, so it keeps any int. Unity's layer is a
		/// property that accepts only 0 to 31 and logs an error for other values.
		/// </summary>
		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			CreateComponent(typeof(Transform));
			s_All.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)m_Components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return m_ActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				var parent = transform.parent;
				return m_ActiveSelf && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		internal bool isLive
		{
			get { return !transform.root.gameObject.m_IsAsset && s_Building == 0 && activeInHierarchy; }
		}

		public void SetActive(bool value)
		{
			if (value == m_ActiveSelf)
				return;
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			OnActiveChanged(was);
		}

		/// <summary>Sends Awake/OnEnable or OnDisable through the subtree when its active state changed.</summary>
		internal void OnActiveChanged(bool wasActive)
		{
			if (transform.root.gameObject.m_IsAsset || s_Building > 0 || activeInHierarchy == wasActive)
				return;
			if (wasActive)
				Deactivate(this);
			else
				Activate(this);
		}

		static void Activate(GameObject go)
		{
			if (!go.m_ActiveSelf || go.m_Destroyed)
				return;
			foreach (var c in go.m_Components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null && go.activeInHierarchy)
					b.Activate();
			}
			foreach (var child in go.transform.m_Children.ToArray())
				Activate(child.gameObject);
		}

		static void Deactivate(GameObject go)
		{
			if (!go.m_ActiveSelf)
				return;
			foreach (var c in go.m_Components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null)
					b.Deactivate(true);
			}
			foreach (var child in go.transform.m_Children.ToArray())
				Deactivate(child.gameObject);
		}

		/// <summary>An active object of the scene with the name, or null.</summary>
		public static GameObject Find(string name)
		{
			// Only exact name matches count here. Unity's Find also reads a name holding '/' as a
			// path down the hierarchy, so "A/B" finds nothing in this stub.
			foreach (var go in s_All)
				if (go.name == name && go.isLive)
					return go;
			return null;
		}

		/// <summary>Calls the method by name on every behaviour of the object.</summary>
		public void SendMessage(string methodName, object value)
		{
			// This sends even to an inactive object and says nothing when no behaviour has the
			// method. Unity sends no messages to inactive objects and, by default, logs an error
			// when there is no receiver.
			foreach (var c in m_Components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null)
					PlayerLoop.Send(b, methodName, value);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				if (componentType.IsInstanceOfType(transform))
					return transform;
				var replacement = (Transform)Activator.CreateInstance(componentType, true);
				replacement.ReplaceTransformOf(this);
				return replacement;
			}
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (var type in new[] { required.m_Type0, required.m_Type1, required.m_Type2 })
					if (type != null && GetComponent(type) == null)
						AddComponent(type);
			}
			var component = CreateComponent(componentType);
			var behaviour = component as MonoBehaviour;
			if (behaviour != null && isLive)
				behaviour.Activate();
			return component;
		}

		internal Component CreateComponent(Type componentType)
		{
			var component = (Component)Activator.CreateInstance(componentType, true);
			component.m_GameObject = this;
			m_Components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in m_Components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			return m_Components.FindAll(c => type.IsInstanceOfType(c)).ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return (T)(object)GetComponentInChildren(typeof(T));
		}

		public Component GetComponentInChildren(Type type)
		{
			var found = GetComponentsInChildren(type, false);
			return found.Length > 0 ? found[0] : null;
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return ConvertAll<T>(GetComponentsInChildren(typeof(T), includeInactive));
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			var result = new List<Component>();
			CollectInChildren(type, includeInactive, result);
			return result.ToArray();
		}

		void CollectInChildren(Type type, bool includeInactive, List<Component> result)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			result.AddRange(GetComponents(type));
			foreach (var child in transform.m_Children)
				child.gameObject.CollectInChildren(type, includeInactive, result);
		}

		public T GetComponentInParent<T>()
		{
			var found = GetComponentsInParent<T>();
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponentsInParent<T>()
		{
			return GetComponentsInParent<T>(false);
		}

		public T[] GetComponentsInParent<T>(bool includeInactive)
		{
			var result = new List<Component>();
			for (var t = transform; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy)
					result.AddRange(t.gameObject.GetComponents(typeof(T)));
			return ConvertAll<T>(result.ToArray());
		}

		static T[] ConvertAll<T>(Component[] components)
		{
			return Array.ConvertAll(components, c => (T)(object)c);
		}

		internal void DestroyHierarchy()
		{
			if (m_Destroyed)
				return;
			if (isLive)
				Deactivate(this);
			foreach (var child in transform.m_Children.ToArray())
				child.gameObject.DestroyHierarchy();
			foreach (var c in m_Components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null)
					b.SendDestroy();
				c.m_Destroyed = true;
			}
			transform.AttachTo(null);
			m_Destroyed = true;
			s_All.Remove(this);
		}
	}
}
