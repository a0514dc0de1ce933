using System.Text;
using Spark;
using UnityEngine;
using UnityEngine.UI;

namespace Utlis
{
	/// <summary>
	/// Helpers for the scene, platform checks, strings and textures.
	/// </summary>
	public class GameUtlis
	{
		/// <summary>Changes the parent and keeps the local position, rotation and scale.</summary>
		public static void MoveToParent(Transform child, Transform parent)
		{
			child.SetParent(parent, false);
		}

		/// <summary>The platform SDK is there on devices only.</summary>
		public static bool IsUseSdk()
		{
			return IsIos() || IsAndroid();
		}

		public static bool IsDebug()
		{
			return Debug.isDebugBuild;
		}

		public static bool IsIos()
		{
			return Application.platform == RuntimePlatform.IPhonePlayer;
		}

		public static bool IsAndroid()
		{
			return Application.platform == RuntimePlatform.Android;
		}

		/// <summary>The box around the rects of the transform and its children, in its own space.</summary>
		public static Bounds GetBound(Transform transform)
		{
			return RectTransformUtility.CalculateRelativeRectTransformBounds(transform);
		}

		/// <summary>True for null and for a destroyed object.</summary>
		public static bool IsNull(Object obj)
		{
			return obj == null;
		}

		/// <summary>The string without its white space: " a b " gives "ab".</summary>
		public static string SubStrRemoveWhites(string str)
		{
			var sb = new StringBuilder(str.Length);
			foreach (var c in str)
			{
				if (!IsWhiteSpace(c))
					sb.Append(c);
			}
			return sb.ToString();
		}

		public static bool IsWhiteSpace(char c)
		{
			return char.IsWhiteSpace(c);
		}

		public static void Destroy(Object obj)
		{
			SparkTools.Destroy(obj);
		}

		public static GameObject AddChild(GameObject parent)
		{
			return SparkTools.AddChild(parent);
		}

		public static GameObject AddChild(GameObject parent, GameObject prefab)
		{
			return SparkTools.AddChild(parent, prefab);
		}

		/// <summary>A new child, active or not.</summary>
		public static GameObject AddChild(GameObject parent, bool active)
		{
			var go = SparkTools.AddChild(parent);
			go.SetActive(active);
			return go;
		}

		public static void SetLayer(GameObject go, int layer)
		{
			SparkTools.SetLayer(go, layer);
		}

		/// <summary>Sets the active state of each direct child.</summary>
		public static void SetActiveChildren(GameObject go, bool state)
		{
			foreach (Transform child in go.transform)
				child.gameObject.SetActive(state);
		}

		public static void SetLocalRotationChildren(GameObject go, Quaternion rotation)
		{
			foreach (Transform child in go.transform)
				child.localRotation = rotation;
		}

		public static void SetActiveSelf(GameObject go, bool state)
		{
			go.SetActive(state);
		}

		public static void SetActive(GameObject go, bool state)
		{
			SetActive(go, state, true);
		}

		/// <summary>With withChildren, activating also activates every descendant.</summary>
		public static void SetActive(GameObject go, bool state, bool withChildren)
		{
			if (state && withChildren)
			{
				foreach (Transform child in go.transform)
					SetActive(child.gameObject, true, true);
			}
			go.SetActive(state);
		}

		/// <summary>A new texture holding the rect of the atlas.</summary>
		public static Texture2D CreateTextureFromAtlas(Texture2D atlas, Rect rect)
		{
			int x = Mathf.FloorToInt(rect.x), y = Mathf.FloorToInt(rect.y);
			int width = Mathf.FloorToInt(rect.width), height = Mathf.FloorToInt(rect.height);
			var texture = new Texture2D(width, height);
			texture.SetPixels(atlas.GetPixels(x, y, width, height));
			texture.Apply();
			return texture;
		}

		public static Texture2D CreateTextureFromSprite(Sprite sprite)
		{
			return CreateTextureFromAtlas(sprite.texture, sprite.textureRect);
		}

		/// <summary>Sets the material's texture offset and scale so that it shows the sprite's part of its texture.</summary>
		public static void SetOffsetAndScaleFromSprite(Material material, string propertyName, Sprite sprite)
		{
			var rect = sprite.textureRect;
			float width = sprite.texture.width, height = sprite.texture.height;
			material.SetTextureOffset(propertyName, new Vector2(rect.x / width, rect.y / height));
			material.SetTextureScale(propertyName, new Vector2(rect.width / width, rect.height / height));
		}

		/// <summary>Shows the image in its colours when enabled, greyed when not.</summary>
		public static void SetImageColorEnable(Image image, bool enable)
		{
			image.color = enable ? Color.white : Color.gray;
		}
	}
}
