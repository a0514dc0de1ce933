// Stand-in for the Unity engine: Object, with Unity's null rule for destroyed objects, deferred Destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int s_NextInstanceID;

		[NonSerialized] readonly int m_InstanceID = ++s_NextInstanceID;
		[NonSerialized] internal bool m_Destroyed;
		[NonSerialized] string m_Name = string.Empty;

		public virtual string name
		{
			// Reading the name still works here after the object is destroyed, whereas Unity
			// throws for a destroyed object.
			get { return m_Name; }
			set { m_Name = value; }
		}

		public HideFlags hideFlags { get; set; }

		public int GetInstanceID()
		{
			return m_InstanceID;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>The same object, or null when this one is destroyed, as in Unity.</summary>
		public override bool Equals(object other)
		{
			return other == null ? IsNull(this) : ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return m_InstanceID;
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		/// <summary>Destroys the object at the end of the current frame, as Unity does.</summary>
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj))
				PlayerLoop.DeferDestroy(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (IsNull(obj))
				return;
			var go = obj as GameObject;
			if (go != null)
				go.DestroyHierarchy();
			else if (obj is Component)
				((Component)obj).DestroyComponent();
			else
				obj.m_Destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// A child object, or a component on one, marks the root of its hierarchy here, whereas
			// Unity's DontDestroyOnLoad works only for root objects and warns for others.
			var go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if (go != null)
				go.transform.root.gameObject.m_DontDestroyOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (var go in GameObject.s_All)
			{
				if (!go.isLive)
					continue;
				if (type.IsInstanceOfType(go))
					return go;
				var c = go.GetComponent(type);
				if (c != null)
					return c;
			}
			return null;
		}

		/// <summary>
		/// Copies a GameObject hierarchy with its components and their serialized fields. References
		/// to objects inside the copied hierarchy point at the copies; others are kept.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var srcComponent = original as Component;
			var srcGO = srcComponent != null ? srcComponent.gameObject : original as GameObject;
			// Anything that is neither a GameObject nor a Component throws here, while Unity also
			// copies other objects such as ScriptableObjects and materials.
			if (srcGO == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy;
			GameObject.s_Building++;
			try
			{
				copy = CloneObject(srcGO, null, map);
				foreach (var pair in map)
					CopyFields(pair.Key, pair.Value, map);
				copy.name = srcGO.name + "(Clone)";
			}
			finally
			{
				GameObject.s_Building--;
			}
			copy.OnActiveChanged(false);
			return srcComponent != null ? map[srcComponent] : copy;
		}

		static GameObject CloneObject(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name);
			map[src] = go;
			go.layer = src.layer;
			go.hideFlags = src.hideFlags;
			go.m_ActiveSelf = src.m_ActiveSelf;
			foreach (var c in src.m_Components)
			{
				var target = c is Transform ? go.AddComponent(c.GetType()) : go.CreateComponent(c.GetType());
				map[c] = target;
			}
			if (parent != null)
				go.transform.AttachTo(parent);
			foreach (Transform child in src.transform)
				CloneObject(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
		{
			if (src is GameObject)
				return;
			for (var t = src.GetType(); t != typeof(Object); t = t.BaseType)
			{
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (NotSerialized(f) || (!engine && !IsSerialized(f)))
						continue;
					object value;
					if (CloneValue(f.GetValue(src), f.FieldType, map, out value))
						f.SetValue(dst, value);
				}
			}
		}

		static bool NotSerialized(FieldInfo f)
		{
			return f.IsDefined(typeof(NonSerializedAttribute), false);
		}

		static bool IsSerialized(FieldInfo f)
		{
			return !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
		}

		static bool CloneValue(object value, Type type, Dictionary<Object, Object> map, out object result)
		{
			result = value;
			if (value == null || value is string || type.IsPrimitive || type.IsEnum)
				return true;
			var o = value as Object;
			if (o != null)
			{
				Object mapped;
				if (map.TryGetValue(o, out mapped))
					result = mapped;
				return true;
			}
			if (value is Delegate)
				return false;
			if (type.IsValueType)
				return true;
			var array = value as Array;
			if (array != null)
			{
				var copy = Array.CreateInstance(type.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					object item;
					CloneValue(array.GetValue(i), type.GetElementType(), map, out item);
					copy.SetValue(item, i);
				}
				result = copy;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				var itemType = type.GetGenericArguments()[0];
				foreach (var item in (IList)value)
				{
					object clone;
					CloneValue(item, itemType, map, out clone);
					list.Add(clone);
				}
				result = list;
				return true;
			}
			if (!type.IsDefined(typeof(SerializableAttribute), false))
				return false;
			var obj = Activator.CreateInstance(value.GetType(), true);
			foreach (var f in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				object fieldValue;
				if (!NotSerialized(f) && CloneValue(f.GetValue(value), f.FieldType, map, out fieldValue))
					f.SetValue(obj, fieldValue);
			}
			result = obj;
			return true;
		}
	}

	[Flags]
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1,
		HideInInspector = 2,
		DontSaveInEditor = 4,
		NotEditable = 8,
		DontSaveInBuild = 16,
		DontUnloadUnusedAsset = 32,
		DontSave = 52,
		HideAndDontSave = 61
	}
}
