using UnityEngine;
using UnityEngine.UI;

namespace Spark
{
	/// <summary>
	/// A cell of a UITableView. The table reuses cells of the same identifier; its bounds give its
	/// size, and its state styles its Selectable children.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	[SLua.CustomLuaClass]
	public class UITableViewCell : MonoBehaviour
	{
		public enum State
		{
			Normal,
			Dimmed,
			Selected,
			Disabled
		}

		[SerializeField]
		string m_Identifier = string.Empty;
		[HideInInspector]
		[SerializeField]
		Bounds m_Bounds;

		/// <summary>True while the cell shows a data item; false while it waits to be reused.</summary>
		internal bool m_Actived;
		/// <summary>The table's checksum when the cell last took its data.</summary>
		internal int m_Checksum;

		int m_DataIndex = -1;
		State m_State;

		void Awake()
		{
			m_Bounds = RectTransformUtility.CalculateRelativeRectTransformBounds(transform);
		}

		public string identifier
		{
			get { return m_Identifier; }
		}

		public int dataIndex
		{
			get { return m_DataIndex; }
			set { m_DataIndex = value; }
		}

		/// <summary>Setting it gives the cell's Selectable children a trigger that reports to the table.</summary>
		public UITableView tableView
		{
			set
			{
				foreach (var selectable in GetComponentsInChildren<Selectable>(true))
				{
					var trigger = selectable.GetComponent<UITableViewCellTrigger>();
					if (trigger == null)
						trigger = selectable.gameObject.AddComponent<UITableViewCellTrigger>();
					trigger.tableView = value;
					trigger.tableViewCell = this;
				}
			}
		}

		/// <summary>Its Selectables can be used only when Normal or Selected, and its Toggles are on when Selected.</summary>
		public State state
		{
			get { return m_State; }
			set
			{
				m_State = value;
				foreach (var selectable in GetComponentsInChildren<Selectable>(true))
				{
					selectable.interactable = value == State.Normal || value == State.Selected;
					var toggle = selectable as Toggle;
					if (toggle != null)
						toggle.isOn = value == State.Selected;
				}
			}
		}

		public Bounds bounds
		{
			get { return m_Bounds; }
			set { m_Bounds = value; }
		}

		public Vector2 size
		{
			get { return m_Bounds.size; }
		}

		/// <summary>Puts the bounds' top-left at (x, -y); with swap, at (y, -x).</summary>
		public void SetPosition(float x, float y, bool swap)
		{
			Vector3 size = m_Bounds.size;
			Vector3 center = m_Bounds.center;
			if (swap)
				transform.localPosition = new Vector3(y + size.x / 2 - center.x, -x - size.y / 2 - center.y);
			else
				transform.localPosition = new Vector3(x + size.x / 2 - center.x, -y - size.y / 2 - center.y);
		}
	}
}
