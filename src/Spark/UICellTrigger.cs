/*
 * Forwards the pointer events a cell receives to the list view and the scroll view it is wired to.
 * A null field is skipped, and when both views are set, both get each event. m_Dragging is set by
 * OnBeginDrag and cleared by OnEndDrag. While it is set, clicks and presses are not reported, but
 * drag events always pass through.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Spark
{
	/// <summary>
	/// Passes the pointer events of a list or scroll view cell, or of a Selectable in it, to its view:
	/// drags scroll the view, and while no drag runs, clicks and presses go to HandleClick and
	/// HandlePress.
	/// </summary>
	[SLua.CustomLuaClass]
	public class UICellTrigger : MonoBehaviour,
		IBeginDragHandler,
		IDragHandler,
		IEndDragHandler,
		IInitializePotentialDragHandler,
		IPointerClickHandler,
		IPointerDownHandler,
		IPointerUpHandler
	{
		[HideInInspector]
		public UIListView listView;
		[HideInInspector]
		public UIListViewCell listCell;
		[HideInInspector]
		public UIScrollView scrollView;
		[HideInInspector]
		public UIScrollViewCell scrollCell;
		private bool m_Dragging;

		/// <summary>
		/// Forwarded like the drag events, so the view sees the whole drag sequence even though the
		/// cell, not the view, receives it.
		/// </summary>
		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			if (listView != null)
				listView.OnInitializePotentialDrag(eventData);
			if (scrollView != null)
				scrollView.OnInitializePotentialDrag(eventData);
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			m_Dragging = true;
			if (listView != null)
				listView.OnBeginDrag(eventData);
			if (scrollView != null)
				scrollView.OnBeginDrag(eventData);
		}

		public void OnDrag(PointerEventData eventData)
		{
			if (listView != null)
				listView.OnDrag(eventData);
			if (scrollView != null)
				scrollView.OnDrag(eventData);
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			m_Dragging = false;
			if (listView != null)
				listView.OnEndDrag(eventData);
			if (scrollView != null)
				scrollView.OnEndDrag(eventData);
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (m_Dragging)
				return;
			// Passes listCell together with this object, which may be the cell or a Selectable
			// inside it.
			if (listView != null)
				listView.HandleClick(listCell, gameObject);
			if (scrollView != null)
				scrollView.HandleClick(scrollCell, gameObject);
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			// Down and up share HandlePress, so both are dropped the same way while a drag runs.
			HandlePress(true);
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			HandlePress(false);
		}

		void HandlePress(bool pressed)
		{
			if (m_Dragging)
				return;
			if (listView != null)
				listView.HandlePress(pressed, listCell, gameObject);
			if (scrollView != null)
				scrollView.HandlePress(pressed, scrollCell, gameObject);
		}
	}
}
