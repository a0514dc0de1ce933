// Stand-in for the Unity engine: Bounds, an axis-aligned box.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Bounds
	{
		Vector3 m_Center;
		Vector3 m_Extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			m_Center = center;
			m_Extents = size * 0.5f;
		}

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
		public Vector3 min { get { return m_Center - m_Extents; } set { SetMinMax(value, max); } }
		public Vector3 max { get { return m_Center + m_Extents; } set { SetMinMax(min, value); } }

		public void SetMinMax(Vector3 min, Vector3 max)
		{
			m_Extents = (max - min) * 0.5f;
			m_Center = min + m_Extents;
		}

		public void Encapsulate(Vector3 point)
		{
			SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point));
		}

		public void Encapsulate(Bounds bounds)
		{
			Encapsulate(bounds.min);
			Encapsulate(bounds.max);
		}

		public override string ToString()
		{
			return "Center: " + m_Center + ", Extents: " + m_Extents;
		}
	}

	public static class RectTransformUtility
	{
		/// <summary>The screen point in the rect's space; screen pixels are world units, as on an overlay canvas.</summary>
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			// This stub ignores cam and always returns true; Unity casts through the camera and
			// returns false when the point cannot reach the rect's plane.
			localPoint = rect.InverseTransformPoint(screenPoint);
			return true;
		}

		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			Vector2 local;
			// cam is ignored here too, so the test uses screen pixels as world units.
			ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local);
			return rect.rect.Contains(local);
		}

		/// <summary>The box around the rects of the transform and its descendants, in the transform's space.</summary>
		public static Bounds CalculateRelativeRectTransformBounds(Transform trans)
		{
			bool found = false;
			var bounds = new Bounds();
			foreach (RectTransform rect in trans.GetComponentsInChildren<RectTransform>(false))
			{
				var r = rect.rect;
				foreach (var corner in new[] { new Vector3(r.xMin, r.yMin), new Vector3(r.xMax, r.yMax), new Vector3(r.xMin, r.yMax), new Vector3(r.xMax, r.yMin) })
				{
					var point = trans.InverseTransformPoint(rect.TransformPoint(corner));
					if (found)
						bounds.Encapsulate(point);
					else
						bounds = new Bounds(point, Vector3.zero);
					found = true;
				}
			}
			return bounds;
		}
	}
}
