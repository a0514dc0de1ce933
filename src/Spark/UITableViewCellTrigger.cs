/*
 * Passes the drag and pointer events a table cell receives on to its owning table view, so the
 * view can handle a drag that starts on a cell. Press and click events are forwarded to the view's
 * cell handlers only while m_Dragging is false, that is, outside an OnBeginDrag to OnEndDrag span.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Spark
{
	/// <summary>
	/// 单元格交互组件
	/// 仅用户内部使用，不用开发接触到这个类
	/// </summary>
	[SLua.CustomLuaClass]
    public class UITableViewCellTrigger : MonoBehaviour,
        IBeginDragHandler,
        IDragHandler,
        IEndDragHandler,
        IInitializePotentialDragHandler,
        IPointerClickHandler,
        IPointerDownHandler,
        IPointerUpHandler
    {
        /// <summary>
        /// Must be assigned before any event arrives, because every handler calls into it.
        /// </summary>
        [HideInInspector]
        internal UITableView        tableView;
        [HideInInspector]
        internal UITableViewCell    tableViewCell;
        // 正在拖动
        private bool                m_Dragging;

        public void OnInitializePotentialDrag(PointerEventData eventData)
        {
            tableView.OnInitializePotentialDrag(eventData);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            m_Dragging = true;
            tableView.OnBeginDrag(eventData);
        }

        public void OnDrag(PointerEventData eventData)
        {
            tableView.OnDrag(eventData);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            m_Dragging = false;
            tableView.OnEndDrag(eventData);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Suppressed during a drag so that releasing a dragged cell is not reported as a
            // click.
            if ( !m_Dragging )
            {
                tableView.HandleClick(tableViewCell, gameObject);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if ( !m_Dragging )
            {
                tableView.HandlePress(true, tableViewCell, gameObject);
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if ( !m_Dragging )
            {
                tableView.HandlePress(false, tableViewCell, gameObject);
            }
        }
    }
}
