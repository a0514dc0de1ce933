// Stand-in for the Unity engine: RectTransform, with Unity's geometry of anchors, pivot and size against the parent's rect.

namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		[SerializeField] Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
		[SerializeField] Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
		[SerializeField] Vector2 m_Pivot = new Vector2(0.5f, 0.5f);
		[SerializeField] Vector2 m_SizeDelta = new Vector2(100, 100);
		[SerializeField] Vector2 m_AnchoredPosition;

		RectTransform()
		{
		}

		public Vector2 anchorMin
		{
			get { return m_AnchorMin; }
			set { m_AnchorMin = value; }
		}

		public Vector2 anchorMax
		{
			get { return m_AnchorMax; }
			set { m_AnchorMax = value; }
		}

		public Vector2 pivot
		{
			get { return m_Pivot; }
			set { m_Pivot = value; }
		}

		public Vector2 sizeDelta
		{
			get { return m_SizeDelta; }
			set { m_SizeDelta = value; }
		}

		/// <summary>The pivot's place relative to the anchor reference point.</summary>
		public Vector2 anchoredPosition
		{
			get { return m_AnchoredPosition; }
			set { m_AnchoredPosition = value; }
		}

		public Vector2 offsetMin
		{
			get { return m_AnchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
			set
			{
				Vector2 offset = value - offsetMin;
				m_SizeDelta -= offset;
				m_AnchoredPosition += Vector2.Scale(offset, Vector2.one - m_Pivot);
			}
		}

		public Vector2 offsetMax
		{
			get { return m_AnchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
			set
			{
				Vector2 offset = value - offsetMax;
				m_SizeDelta += offset;
				m_AnchoredPosition += Vector2.Scale(offset, m_Pivot);
			}
		}

		Rect parentRect
		{
			get
			{
				var parentRect = parent as RectTransform;
				return parentRect != null ? parentRect.rect : new Rect(0, 0, 0, 0);
			}
		}

		/// <summary>In this transform's space, with the pivot at the origin.</summary>
		public Rect rect
		{
			get
			{
				Vector2 size = m_SizeDelta + Vector2.Scale(m_AnchorMax - m_AnchorMin, parentRect.size);
				return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
			}
		}

		/// <summary>Where the anchors are in the parent's space, spread by the pivot when they are apart.</summary>
		Vector2 anchorReference
		{
			get
			{
				var parent = parentRect;
				return parent.min + Vector2.Scale(parent.size, m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot));
			}
		}

		public override Vector3 localPosition
		{
			get
			{
				Vector2 position = anchorReference + m_AnchoredPosition;
				return new Vector3(position.x, position.y, base.localPosition.z);
			}
			set
			{
				m_AnchoredPosition = (Vector2)value - anchorReference;
				base.localPosition = new Vector3(0, 0, value.z);
			}
		}
	}
}
