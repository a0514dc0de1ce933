using System.Collections.Generic;
using System.IO;
using SLua;
using UnityEngine;
using UnityEngine.UI;

namespace Spark
{
	/// <summary>
	/// The object of an open view; it holds the view's Lua table.
	/// </summary>
	public class SparkView : MonoBehaviour
	{
		public LuaTable view;

		/// <summary>The view's "name" field, or else the file name of its prefab.</summary>
		public string viewName
		{
			get
			{
				var name = view["name"] as string;
				return name ?? Path.GetFileNameWithoutExtension(view["prefab"] as string ?? string.Empty);
			}
		}
	}

	/// <summary>
	/// Opens and closes the views, Lua tables that name their prefab in "prefab" and may define
	/// onOpen(self, gameObject) and onClose(self, gameObject). An open view is a GameObject with a
	/// SparkView under root; the view opened last has the focus.
	///
	/// The flags mean the same wherever they appear:
	/// mask: a mask coloured with maskColor blocks what lies behind the view;
	/// exclusive: the other open views are closed first;
	/// cache: a closed view's object is kept, hidden, and shown again by the next Open;
	/// includeCached: a lookup also finds the views closed with cache.
	/// </summary>
	[CustomLuaClass]
	public static class SparkViewManager
	{
		static GameObject m_Root;
		/// <summary>Open and cached views, in the order they were opened.</summary>
		static readonly List<SparkView> m_Views = new List<SparkView>();

		public static Color maskColor = new Color(0, 0, 0, 0.5f);

		/// <summary>Where views open when no parent is given: an object named SparkTools.SPARK_UI, made on first use.</summary>
		public static GameObject root
		{
			get
			{
				if (m_Root == null)
				{
					m_Root = new GameObject(SparkTools.SPARK_UI);
					m_Root.AddComponent<RectTransform>();
					Object.DontDestroyOnLoad(m_Root);
				}
				return m_Root;
			}
			set { m_Root = value; }
		}

		static List<SparkView> views
		{
			get
			{
				m_Views.RemoveAll(v => v == null);
				return m_Views;
			}
		}

		static bool IsOpen(SparkView view)
		{
			return view.gameObject.activeSelf;
		}

		public static LuaTable Open(LuaTable view, bool mask = false, bool exclusive = false, GameObject parent = null)
		{
			if (exclusive)
			{
				foreach (var other in views.ToArray())
					if (other.view != view && IsOpen(other))
						Close(other, false);
			}
			var sparkView = Get(view, true);
			if (sparkView != null && IsOpen(sparkView))
			{
				Focus(sparkView);
				return view;
			}
			if (sparkView == null)
				sparkView = Create(view, mask, parent);
			else
				sparkView.gameObject.SetActive(true);
			Focus(sparkView);
			view.invoke("onOpen", view, sparkView.gameObject);
			return view;
		}

		static SparkView Create(LuaTable view, bool mask, GameObject parent)
		{
			var go = SparkTools.AddChild(parent != null ? parent : root);
			Stretch(go.AddComponent<RectTransform>());
			var sparkView = go.AddComponent<SparkView>();
			sparkView.view = view;
			go.name = sparkView.viewName;
			if (mask)
			{
				var image = SparkTools.AddChild<Image>(go);
				image.color = maskColor;
				Stretch(image.rectTransform);
			}
			var prefabPath = view["prefab"] as string;
			var prefab = prefabPath == null ? null : Assets.Load(prefabPath, typeof(GameObject)) as GameObject;
			if (prefab != null)
				SparkTools.LoadView(go, prefab);
			else
				Debug.LogWarning("SparkViewManager: no prefab " + prefabPath + "; the view stays blank.");
			return sparkView;
		}

		/// <summary>Makes the rect fill its parent.</summary>
		static void Stretch(RectTransform rect)
		{
			rect.anchorMin = Vector2.zero;
			rect.anchorMax = Vector2.one;
			rect.offsetMin = rect.offsetMax = Vector2.zero;
		}

		static void Discard(SparkView view)
		{
			m_Views.Remove(view);
			Object.Destroy(view.gameObject);
		}

		static void Focus(SparkView view)
		{
			m_Views.Remove(view);
			m_Views.Add(view);
			view.transform.SetAsLastSibling();
		}

		public static void Close(LuaTable view, bool cache = false)
		{
			var sparkView = Get(view);
			if (sparkView != null)
				Close(sparkView, cache);
		}

		public static void Close(SparkView view, bool cache)
		{
			if (view == null || !IsOpen(view))
				return;
			view.view.invoke("onClose", view.view, view.gameObject);
			if (cache)
				view.gameObject.SetActive(false);
			else
				Discard(view);
		}

		/// <summary>Closes every open view; without cache, the cached ones go too.</summary>
		public static void CloseAll(bool cache)
		{
			foreach (var view in views.ToArray())
			{
				if (IsOpen(view))
					Close(view, cache);
				else if (!cache)
					Discard(view);
			}
		}

		public static LuaTable OpenAndClose(LuaTable open, LuaTable close, bool mask = false, bool exclusive = false, bool cache = false)
		{
			Close(close, cache);
			return Open(open, mask, exclusive);
		}

		/// <summary>Closes the view when it is open, and opens it otherwise.</summary>
		public static void OpenOrClose(LuaTable view, bool mask = false, bool exclusive = false, bool cache = false)
		{
			if (Exist(view))
				Close(view, cache);
			else
				Open(view, mask, exclusive);
		}

		public static bool Exist(LuaTable view, bool includeCached = false)
		{
			return Get(view, includeCached) != null;
		}

		public static bool Exist(string name, bool includeCached = false)
		{
			return Get(name, includeCached) != null;
		}

		public static SparkView Get(LuaTable view, bool includeCached = false)
		{
			return views.Find(v => v.view == view && (includeCached || IsOpen(v)));
		}

		public static SparkView Get(string name, bool includeCached = false)
		{
			return views.Find(v => v.viewName == name && (includeCached || IsOpen(v)));
		}

		static SparkView focused
		{
			get { return views.FindLast(IsOpen); }
		}

		public static bool IsFocused(LuaTable view)
		{
			var f = focused;
			return f != null && f.view == view;
		}

		public static bool IsFocused(string name)
		{
			var f = focused;
			return f != null && f.viewName == name;
		}
	}
}
