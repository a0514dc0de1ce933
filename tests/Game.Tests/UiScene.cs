using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Game.Tests
{
	/// <summary>Builds UI objects as a scene or prefab would hold them.</summary>
	public abstract class UiScene : LuaScene
	{
		protected static void SetField(object target, string field, object value)
		{
			for (var t = target.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
				{
					f.SetValue(target, value);
					return;
				}
			}
			throw new System.MissingFieldException(field);
		}

		protected static T GetField<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		protected static RectTransform Rect(GameObject go, float width, float height)
		{
			var rect = go.AddComponent<RectTransform>();
			rect.sizeDelta = new Vector2(width, height);
			return rect;
		}

		/// <summary>A prefab, outside the scene, whose root has the component T and a Button child.</summary>
		protected static T CellPrefab<T>(string identifier, float width, float height) where T : Component
		{
			var go = PlayerLoop.MakePrefab(new GameObject("cell-" + identifier));
			Rect(go, width, height);
			var cell = go.AddComponent<T>();
			SetField(cell, "m_Identifier", identifier);
			var button = new GameObject("Button");
			Rect(button, 10, 10);
			button.transform.SetParent(go.transform, false);
			button.AddComponent<UnityEngine.UI.Button>();
			return cell;
		}

		/// <summary>An inactive view, so its serialized settings can be set before Awake reads them.</summary>
		protected static T View<T>(float width, float height) where T : Component
		{
			var go = new GameObject(typeof(T).Name);
			go.SetActive(false);
			Rect(go, width, height);
			return go.AddComponent<T>();
		}

		protected static PointerEventData Pointer(float x, float y)
		{
			var data = new PointerEventData(null);
			data.position = new Vector2(x, y);
			return data;
		}
	}
}
