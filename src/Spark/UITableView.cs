using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace Spark
{
	[SLua.CustomLuaClass]
	[RequireComponent(typeof(RectTransform))]
	public class UITableView : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IInitializePotentialDragHandler, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
	{
		public enum Movement
		{
			Vertical,
			Horizontal,
		}

		public enum DragEffect
		{
			Elastic,
			Clamped,
		}

		public enum Alignment
		{
			TopLeft,
			TopCenter,
			TopRight,
			MiddleLeft,
			MiddleCenter,
			MiddleRight,
			BottomLeft,
			BottomCenter,
			BottomRight
		}

		public delegate void OnInit(UITableView tableView, UITableViewCell cell, object data);
		public OnInit onInit;

		public delegate void OnTouchEvent(UITableView tableView, UITableViewCell cell, GameObject target);
		public OnTouchEvent onClick;
		public OnTouchEvent onPress;
		public OnTouchEvent onLongPress;

		public delegate void OnSelectEvent(UITableView tableView, int dataIndex);
		public OnSelectEvent onSelected;
		public OnSelectEvent onDeselected;

		public delegate void OnSelectionChanged(UITableView tableView);
		public OnSelectionChanged onSelectionChanged;

		struct Value
		{
			public object data;
			public string identifier;
			public UITableViewCell.State state;
			public Bounds bounds;
		}

		[SerializeField] private Movement m_Movement;
		[SerializeField] private float m_Elasticity = 0.1f;
		[SerializeField] private bool m_Inertia = true;
		[SerializeField] private float m_DecelerationRate = 0.135f;
		[SerializeField] private List<UITableViewCell> m_CellTemplates = new List<UITableViewCell>();

		[SerializeField] private Vector2 m_Spacing = Vector2.zero;
		[SerializeField] private Vector4 m_Padding = Vector4.zero;
		[SerializeField] private DragEffect m_DragEffect;
		[SerializeField] private Alignment m_Alignment;
		[SerializeField] private int m_MaxSelection = 1;
		[SerializeField] private bool m_Cancelable;
		[SerializeField] private int m_MaxPerLine = 1;
		[SerializeField] private Alignment m_LineAlignment;

		[SerializeField] private int m_LongPressTimeout = 500;
		[SerializeField] private int m_LongPressInterval = 200;

		[SerializeField] private bool m_DisableDragIfFits;

		public bool clickToSelect = true;
		public Scrollbar scrollBar;

		private int m_LongPressHandle = 0;
		private bool m_Dragging;
		private Vector2 m_Velocity = Vector2.zero;
		private Vector2 m_PrevPosition = Vector2.zero;
		private Rect m_ViewRect;
		private Rect m_ContentRect;
		private Vector2 m_ContentStartPosition = Vector2.zero;
		private Vector2 m_PointerStartLocalCursor = Vector2.zero;
		private RectTransform m_Content;

		private int m_MinIndex = -1, m_MaxIndex = -1;
		private float m_LookAtTargetLine;
		private float m_LookAtStartLine;
		private float m_LookAtStartTime;
		private float m_LookAtDurTime;
		private float m_LookAtLine = -1;

		private List<Value> m_Values = new List<Value>();
		private List<int> m_Selections = new List<int>();
		private List<UITableViewCell> m_Cells = new List<UITableViewCell>();

		private Dictionary<int, Rect> m_LineRects = new Dictionary<int, Rect>();
		private int m_Axis;
		private Dictionary<string, GameObject> m_CellPrefabs = new Dictionary<string, GameObject>();

		private bool m_Dirty;
		private int m_Checksum;

		#region API

		protected override void Awake()
		{
			base.Awake();

			m_Axis = (m_Movement == Movement.Horizontal) ? 0 : 1;

			m_ContentRect = new Rect(0, 0, 0, 0);

			m_Content = SparkTools.AddChild<RectTransform>(gameObject);
			m_Content.name = "_Content";
			m_Content.sizeDelta = Vector2.zero;
			m_Content.anchorMin = m_Content.anchorMax = new Vector2(0, 1);

			m_Content.gameObject.hideFlags = HideFlags.NotEditable;
		}

		protected override void Start()
		{
			base.Start();

			m_ViewRect = new Rect()
			{
				min = Vector2.zero,
				max = (transform as RectTransform).rect.size,
			};
		}

		public int dataCount
		{
			get { return m_Values.Count; }
		}


		public int selectedIndex
		{
			get
			{
				if (m_Selections.Count > 0)
				{
					return m_Selections[0];
				}
				return -1;
			}
		}

		public int[] selectedIndexs
		{
			get
			{
				return m_Selections.ToArray();
			}
		}

		public void AddCellPrefab(GameObject prefab)
		{
			var cell = prefab.GetComponent<UITableViewCell>();
			if (cell == null)
			{
				return;
			}

			m_CellPrefabs[cell.identifier] = prefab;
		}

		Value CreateValue(object data, string identifier)
		{
			Value value = new Value();
			value.data = data;
			value.identifier = identifier;

			return value;
		}

		public void AddData(object data)
		{
			AddData(data, string.Empty);
		}

		public void AddData(object data, string identifier)
		{
			m_Values.Add(CreateValue(data, identifier));
			m_Dirty = true;
		}

		public void AddDataList(SLua.LuaTable dataList)
		{
			AddDataList(dataList, string.Empty);
		}

		public void AddDataList(SLua.LuaTable dataList, string identifier)
		{
			if (dataList == null)
			{
				return;
			}
			foreach (SLua.LuaTable.TablePair pair in dataList)
			{
				m_Values.Add(CreateValue(pair.value, identifier));
			}
			m_Dirty = true;
		}

		public void AddDataList(IEnumerable dataList)
		{
			AddDataList(dataList, string.Empty);
		}

		public void AddDataList(IEnumerable dataList, string identifier)
		{
			if (dataList == null)
			{
				return;
			}
			foreach (object obj in dataList)
			{
				m_Values.Add(CreateValue(obj, identifier));
			}
			m_Dirty = true;
		}

		public void RemoveDataByIndex(int index)
		{
			RemoveData(index);
		}

		public void RemoveData(int index)
		{
			if (index < 0 || index >= m_Values.Count)
			{
				return;
			}

			m_Values.RemoveAt(index);

			if (m_MinIndex >= 0 && m_MaxIndex >= 0)
			{
				if (index < m_MinIndex)
				{
					var count = m_Cells.Count;
					for (int i = 0; i < count; ++i)
					{
						var cell = m_Cells[i];
						if (cell.m_Actived)
						{
							cell.dataIndex -= 1;
						}
					}
				}
				else if (index <= m_MaxIndex)
				{
					var count = m_Cells.Count;
					for (int i = 0; i < count; ++i)
					{
						var cell = m_Cells[i];
						if (cell.m_Actived)
						{
							if (cell.dataIndex == index)
							{
								cell.dataIndex = -1;
								ReuseCell(cell);
							}
							else if (index < cell.dataIndex)
							{
								cell.dataIndex -= 1;
							}
						}
					}
					m_MaxIndex -= 1;
				}
			}

			var selectionChanged = false;
			for (var i = m_Selections.Count - 1; i >= 0; --i)
			{
				var dataIndex = m_Selections[i];
				if (dataIndex > index)
				{
					m_Selections[i] = dataIndex -= 1;
				}
				else if (dataIndex == index)
				{
					m_Selections.RemoveAt(i);
					selectionChanged = true;
				}
			}

			if (selectionChanged)
			{
				if (onSelectionChanged != null)
				{
					onSelectionChanged(this);
				}
			}

			m_Dirty = true;
		}

		public void RemoveData(object data)
		{
			RemoveData(GetIndex(data));
		}

		public void RemoveAll()
		{
			if (m_Values.Count == 0)
			{
				return;
			}

			++m_Checksum;

			m_Values.Clear();
			m_Selections.Clear();
			m_MinIndex = m_MaxIndex = -1;
			m_LookAtLine = -1;
			m_Dirty = true;
		}

		public void Refresh()
		{
			if (onInit != null)
			{
				var count = m_Cells.Count;
				for (int i = 0; i < count; ++i)
				{
					var cell = m_Cells[i];

					if (cell.m_Actived)
					{
						onInit(this, cell, GetData(cell.dataIndex));
					}
				}
			}
		}

		public void InsertData(int index, object data, string identifier = "")
		{
			m_Values.Insert(index, CreateValue(data, identifier));
			for (var i = 0; i < m_Selections.Count; ++i)
			{
				if (m_Selections[i] >= index)
				{
					m_Selections[i] += 1;
				}
			}
			++m_Checksum;
			m_Dirty = true;
		}

		public void SetData(int index, object data, string identifier = "")
		{
			// The new data keeps the index's state, as the selections keep the index.
			var value = CreateValue(data, identifier);
			value.state = m_Values[index].state;
			m_Values[index] = value;
			++m_Checksum;
			m_Dirty = true;
		}

		public void ReplaceData(object oldData, object newData, string identifier = "")
		{
			var index = GetIndex(oldData);
			if (index != -1)
			{
				SetData(index, newData, identifier);
			}
		}

		public void Deselect(int dataIndex, bool fireEvent = true)
		{
			if (dataIndex < 0 || dataIndex >= m_Values.Count || !m_Selections.Contains(dataIndex))
			{
				return;
			}

			UpdateSelection(null, dataIndex, fireEvent);
		}

		public void Deselect(object data, bool fireEvent = true)
		{
			Deselect(GetIndex(data), fireEvent);
		}

		public void Deselect(UITableViewCell cell, bool fireEvent = true)
		{
			Deselect(GetIndex(cell), fireEvent);
		}

		public void SetSelect(int dataIndex, bool fireEvent = true)
		{
			if (dataIndex < 0 || dataIndex >= m_Values.Count || m_Selections.Contains(dataIndex))
			{
				return;

			}
			UpdateSelection(null, dataIndex, fireEvent);
		}

		public void SetSelect(object data, bool fireEvent = true)
		{
			SetSelect(GetIndex(data), fireEvent);
		}

		public void SetSelect(UITableViewCell cell, bool fireEvent = true)
		{
			SetSelect(GetIndex(cell), fireEvent);
		}

		public void SetDisable(int dataIndex)
		{
			if (dataIndex < 0 || dataIndex >= m_Values.Count)
			{
				return;
			}

			var value = m_Values[dataIndex];
			if (value.state != UITableViewCell.State.Disabled)
			{
				value.state = UITableViewCell.State.Disabled;
				m_Values[dataIndex] = value;
				var cell = GetCell(dataIndex);
				if (cell != null)
				{
					UpdateCellState(cell, value);
				}
			}
		}

		public void SetDisable(object data)
		{
			SetDisable(GetIndex(data));
		}

		internal void SetCustomCellBounds(int index, Bounds bounds)
		{
			if (index < 0 || index >= m_Values.Count)
			{
				return;
			}

			var value = m_Values[index];
			value.bounds = bounds;
			m_Values[index] = value;
			m_Dirty = true;
		}

		private Bounds GetCustomCellBounds(int index)
		{
			if (index < 0 || index >= m_Values.Count)
			{
				return default(Bounds);
			}

			return m_Values[index].bounds;
		}

		public object GetData(int index)
		{
			if (index < 0 || index >= m_Values.Count)
			{
				return null;
			}

			return m_Values[index].data;
		}

		public object GetData(UITableViewCell cell)
		{
			return GetData(cell.dataIndex);
		}

		public UITableViewCell GetCellByIndex(int index)
		{
			return GetCell(index);
		}

		public UITableViewCell GetCell(int index)
		{
			var count = m_Cells.Count;
			for (int i = 0; i < count; ++i)
			{
				var cell = m_Cells[i];
				if (cell.m_Actived && cell.dataIndex == index)
				{
					return cell;
				}
			}

			return null;
		}

		public UITableViewCell GetCell(object data)
		{
			var index = GetIndex(data);
			if (index < 0)
			{
				return null;
			}

			return GetCell(index);
		}

		public int GetIndex(UITableViewCell cell)
		{
			return cell.dataIndex;
		}

		public int GetIndex(object data)
		{
			var count = m_Values.Count;
			for (int i = 0; i < count; ++i)
			{
				Value value = m_Values[i];
				if (data.Equals(value.data))
				{
					return i;
				}
			}

			return -1;
		}

		public bool IsSelected(int index)
		{
			if (index >= 0 && index < m_Values.Count)
			{
				var value = m_Values[index];
				return value.state == UITableViewCell.State.Selected;
			}

			return false;
		}

		public bool IsDimmed(int index)
		{
			if (index >= 0 && index < m_Values.Count)
			{
				var value = m_Values[index];
				if (value.state == UITableViewCell.State.Normal)
				{
					if (m_MaxSelection > 1)
					{
						if (m_Selections.Count == m_MaxSelection)
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		public bool IsDisabled(int index)
		{
			if (index >= 0 && index < m_Values.Count)
			{
				var value = m_Values[index];
				return value.state == UITableViewCell.State.Disabled;
			}

			return false;
		}

		public void JumpToLine(float index)
		{
			JumpToLine(index, 0);
		}

		public void JumpToLine(float index, float time)
		{
			index = Mathf.Clamp(index, 0, Mathf.Ceil(m_Values.Count / (float)m_MaxPerLine) - 1);

			if (time == 0)
			{
				m_LookAtLine = index;
				m_Dirty = true;
			}
			else
			{
				m_LookAtTargetLine = index;
				m_LookAtStartLine = GetMinLine();
				m_LookAtStartTime = Time.realtimeSinceStartup;
				m_LookAtDurTime = time;
			}
		}

		public void JumpToIndex(int index)
		{
			JumpToIndex(index, 0);
		}

		public void JumpToIndex(int index, float time)
		{
			JumpToLine(Mathf.Floor(index / (float)m_MaxPerLine), time);
		}

		public void JumpTo(object data)
		{
			JumpTo(data, 0);
		}

		public void JumpTo(object data, float time)
		{
			JumpToIndex(GetIndex(data), time);
		}

		public void LookAt(int index, bool autoSelect)
		{
			index = Mathf.Clamp(index, 0, m_Values.Count - 1);
			m_LookAtLine = Mathf.Floor(index / (float)m_MaxPerLine);
			m_Dirty = true;

			if (autoSelect)
			{
				SetSelect(index, true);
			}
		}

		public void LookAt(object data, bool autoSelect)
		{
			LookAt(GetIndex(data), autoSelect);
		}
		#endregion

		#region PRIVATE

		void UpdateCellState(UITableViewCell cell, Value value)
		{
			var state = value.state;
			if (state == UITableViewCell.State.Normal)
			{
				if (m_MaxSelection > 1)
				{
					if (m_Selections.Count == m_MaxSelection)
					{
						state = UITableViewCell.State.Dimmed;
					}
				}
			}

			cell.state = state;
		}

		UITableViewCell DequeueOrCreateCell(int dataIndex, int pos)
		{
			var found = false;

			UITableViewCell t = null;
			var value = m_Values[dataIndex];
			var identifier = value.identifier;
			var templateIndex = 0;

			var count = m_Cells.Count;
			for (int i = count - 1; i >= 0; --i)
			{
				var cell = m_Cells[i];
				if (!cell.m_Actived && cell.identifier == identifier)
				{
					// 复用之前，先判断checksum和index是否一致
					// 如果一致，说明上一次复用，本次数据同上次一样，直接使用之，不用重新布局和渲染
					if (cell.m_Checksum == m_Checksum && cell.dataIndex == dataIndex)
					{
						t = cell;
						templateIndex = i;
						found = true;
						break;
					}

					if (t == null)
					{
						t = cell;
						templateIndex = i;
					}
				}
			}

			if (t == null)
			{
				if (m_CellPrefabs.ContainsKey(identifier))
				{
					var go = SparkTools.AddChild(m_Content.gameObject, m_CellPrefabs[identifier]);
					t = go.GetComponent<UITableViewCell>();
					t.tableView = this;
					m_Cells.Insert(pos, t);
				}
				else
				{
#if UNITY_EDITOR
					Debug.LogError("unknow cell identifier :" + value.identifier + ", change to Fixed mode if you do not want use dequeue");
#endif
				}
			}
			else
			{
				if (pos != templateIndex)
				{
					m_Cells[templateIndex] = m_Cells[pos];
					m_Cells[pos] = t;
				}
				SparkTools.SetActive(t.gameObject, true);
			}

			t.m_Actived = false;

			UpdateCellState(t, value);

			if (!found)
			{
				t.dataIndex = dataIndex;
				t.m_Checksum = m_Checksum;

				if (onInit != null)
				{
					onInit(this, t, value.data);
				}

				Bounds bounds = GetCustomCellBounds(dataIndex);
				if (bounds.size != Vector3.zero)
				{
					t.bounds = bounds;
				}
			}

			t.m_Actived = true;

			return t;
		}

		void ReuseCell(UITableViewCell cell)
		{
			cell.m_Actived = false;
		}

		void ReuseCellRange(int beginIndex, int endIndex)
		{
			var count = m_Cells.Count;
			for (int i = 0; i < count; ++i)
			{
				var cell = m_Cells[i];
				if (cell.m_Actived && cell.dataIndex >= beginIndex && cell.dataIndex <= endIndex)
				{
					ReuseCell(cell);
				}
			}
		}

		void ApplyReuseCell()
		{
			var count = m_Cells.Count;
			for (int i = 0; i < count; ++i)
			{
				var cell = m_Cells[i];
				if (!cell.m_Actived)
				{
					if (cell.gameObject.activeSelf)
					{
						SparkTools.SetActive(cell.gameObject, false);
					}
				}
			}
		}

		UITableViewCell GetCellAndSwapIndex(int dataIndex, int pos)
		{
			var count = m_Cells.Count;
			for (int i = count - 1; i >= 0; --i)
			{
				var cell = m_Cells[i];
				if (cell.m_Actived && cell.dataIndex == dataIndex)
				{
					//MARK:SWAP
					if (pos != i)
					{
						m_Cells[i] = m_Cells[pos];
						m_Cells[pos] = cell;
					}

					return cell;
				}
			}

			return null;
		}

		#endregion

		#region INTERACTION
		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			m_Velocity = Vector2.zero;
		}

		bool IsFit()
		{
			var viewSize = m_ViewRect.max[m_Axis] - m_ViewRect.min[m_Axis];
			var contentSize = m_ContentRect.max[m_Axis] - m_ContentRect.min[m_Axis];
			return contentSize <= viewSize;
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			Scheduler.Remove(ref m_LongPressHandle);
			if (eventData.button != PointerEventData.InputButton.Left)
			{
				return;
			}

			if (!IsActive())
			{
				return;
			}

			if (m_DisableDragIfFits && IsFit())
			{
				return;
			}

			m_PointerStartLocalCursor = Vector2.zero;

			RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
			m_ContentStartPosition = m_Content.anchoredPosition;
			m_Dragging = true;

			m_LookAtDurTime = 0;
			m_LookAtLine = -1;
		}

		public void OnDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
			{
				return;
			}

			if (!m_Dragging || !IsActive())
			{
				return;
			}

			Vector2 localCursor;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, eventData.position, eventData.pressEventCamera, out localCursor))
				return;

			var pointerDelta = localCursor - m_PointerStartLocalCursor;
			var position = m_ContentStartPosition + pointerDelta;

			MoveContentToPosition(position);

			var offset = CalculateOffset(position);
			position[m_Axis] += offset;
			if (m_DragEffect == DragEffect.Elastic)
			{
				if (offset != 0)
				{
					position[m_Axis] -= RubberDelta(offset, m_ViewRect.size[m_Axis]);
				}
			}

			SetContentPosition(position);
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
			{
				return;
			}

			m_Dragging = false;
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			HandleClick(null, gameObject);
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			HandlePress(true, null, gameObject);
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			HandlePress(false, null, gameObject);
		}

		internal void HandlePress(bool pressed, UITableViewCell cell, GameObject target)
		{
			Scheduler.Remove(ref m_LongPressHandle);

			if (pressed && cell != null)
			{
				if (onPress != null)
				{
					onPress(this, cell, target);
				}

				if (onLongPress != null)
				{
					m_LongPressHandle = Scheduler.Timeout(() =>
					{
						m_LongPressHandle = Scheduler.Interval(() =>
						{
							onLongPress(this, cell, target);
						}, m_LongPressInterval);

					}, m_LongPressTimeout);
				}
			}
		}

		void UpdateSelection(UITableViewCell cell, int dataIndex, bool fireEvent)
		{
			if (dataIndex == -1)
			{
				return;
			}

			var selected = 0;
			if (m_Selections.IndexOf(dataIndex) >= 0)
			{
				if (m_Cancelable || m_MaxSelection != 1)
				{
					selected = 1;

					// remove selection
					m_Selections.Remove(dataIndex);
				}
			}
			else
			{
				if (m_MaxSelection == 1)
				{
					selected = 2;

					// remove prev selection
					for (var i = m_Selections.Count - 1; i >= 0; --i)
					{
						var prevIndex = m_Selections[i];
						var value = m_Values[prevIndex];
						value.state = UITableViewCell.State.Normal;
						m_Values[prevIndex] = value;

						var prevCell = GetCell(prevIndex);
						if (prevCell != null)
						{
							UpdateCellState(prevCell, value);
						}

						if (fireEvent && onDeselected != null)
						{
							onDeselected(this, prevIndex);
						}
					}

					m_Selections.Clear();

					m_Selections.Add(dataIndex);
				}
				else
				{
					if (m_MaxSelection == 0 || m_Selections.Count < m_MaxSelection)
					{
						selected = 2;
						// add selection
						m_Selections.Add(dataIndex);
					}
				}
			}

			if (selected > 0)
			{
				var value = m_Values[dataIndex];
				value.state = selected == 2 ? UITableViewCell.State.Selected : UITableViewCell.State.Normal;
				m_Values[dataIndex] = value;

				if (cell == null)
				{
					cell = GetCell(dataIndex);
				}

				if (cell != null)
				{
					UpdateCellState(cell, value);
				}

				// In multi-selection, reaching or leaving the limit dims or undims the other cells.
				for (var i = 0; m_MaxSelection > 1 && i < m_Cells.Count; ++i)
				{
					if (m_Cells[i].m_Actived)
					{
						UpdateCellState(m_Cells[i], m_Values[m_Cells[i].dataIndex]);
					}
				}

				if (fireEvent)
				{
					if (selected == 2)
					{
						if (onSelected != null)
						{
							onSelected(this, dataIndex);
						}
					}
					else
					{
						if (onDeselected != null)
						{
							onDeselected(this, dataIndex);
						}
					}

					if (onSelectionChanged != null)
					{
						onSelectionChanged(this);
					}
				}
			}
		}

		internal void HandleClick(UITableViewCell cell, GameObject target)
		{
			if (onClick != null && cell != null)
			{
				onClick(this, cell, target);
			}

			if (cell != null && clickToSelect)
			{
				var dataIndex = cell.dataIndex;

				if (!IsDisabled(dataIndex) && !IsDimmed(dataIndex))
				{
					UpdateSelection(cell, dataIndex, true);
				}
			}
		}

		#endregion


		#region CONTENT
		/// <summary>
		/// Set the position of the content.
		/// </summary>
		private void SetContentPosition(Vector2 position)
		{
			if (m_Movement == Movement.Horizontal)
			{
				position.y = m_Content.anchoredPosition.y;
			}
			else
			{
				position.x = m_Content.anchoredPosition.x;
			}

			if (position != m_Content.anchoredPosition)
			{
				m_Content.anchoredPosition = position;
			}
		}

		float CalculateOffset(Vector2 position)
		{
			var offset = 0f;

			Vector2 min = m_ContentRect.min;
			Vector2 max = m_ContentRect.max;

			if (m_Movement == Movement.Horizontal)
			{
				min.x += position.x;
				max.x += position.x;

				if (min.x > m_ViewRect.min.x)
				{
					offset = m_ViewRect.min.x - min.x;
				}
				else if (max.x < m_ViewRect.max.x)
				{
					if (m_ContentRect.size.x < m_ViewRect.size.x)
					{
						offset = m_ViewRect.min.x - min.x;
					}
					else
						offset = m_ViewRect.max.x - max.x;
				}
			}
			else
			{
				min.y -= position.y;
				max.y -= position.y;

				if (min.y > m_ViewRect.min.y)
				{
					offset = min.y - m_ViewRect.min.y;
				}
				else if (max.y < m_ViewRect.max.y)
				{
					if (m_ContentRect.size.y < m_ViewRect.size.y)
					{
						offset = min.y - m_ViewRect.min.y;
					}
					else
						offset = max.y - m_ViewRect.max.y;
				}
			}

			return offset;
		}

		void InitializeCellLayout(float line, bool resetContentRect)
		{
			var dataIndex = (int)(line) * m_MaxPerLine;
			if (dataIndex < 0)
			{
				dataIndex = m_MinIndex;
			}
			if (dataIndex < 0)
			{
				dataIndex = 0;
			}

			m_LineRects.Clear();

			if (resetContentRect)
			{
				m_ContentRect = new Rect();
			}
			m_ContentRect.size = Vector2.zero;
			// Offsets along the scroll axis; horizontal content sits at minus its offset.
			var contentPosition = resetContentRect ? m_ContentRect.min : m_Content.anchoredPosition;
			if (!resetContentRect && m_Movement == Movement.Horizontal)
			{
				contentPosition.x = -contentPosition.x;
			}

			var firstCellOffsetOfLine = 0f;

			{
				var count = m_Cells.Count;
				for (int i = 0; i < count; ++i)
				{
					var cell = m_Cells[i];
					if (cell.m_Actived)
					{
						ReuseCell(cell);
					}
				}
			}

			m_MinIndex = m_MaxIndex = -1;

			if (m_Values.Count > 0)
			{
				Vector2 min = m_ContentRect.min;
				Vector2 max = m_ContentRect.max;

				m_MinIndex = dataIndex;

				var otherAxis = (m_Axis + 1) % 2;
				var stop = false;
				var maxIndex = m_Values.Count - 1;
				var lineNo = 0;

				while (!stop && dataIndex <= maxIndex)
				{
					var cellCountOfLine = 0;
					{
						Vector2 offset = Vector2.zero;
						Vector2 size = Vector2.zero;

						for (int i = 0; i < m_MaxPerLine; ++i)
						{
							var thisdataIndex = dataIndex + i;
							if (thisdataIndex > maxIndex)
							{
								break;
							}

							++cellCountOfLine;

							var cell = DequeueOrCreateCell(thisdataIndex, i);
							size[m_Axis] = Mathf.Max(size[m_Axis], cell.size[m_Axis]);
						}

						offset[m_Axis] = max[m_Axis];

						for (int i = 0; i < cellCountOfLine; ++i)
						{
							var cell = m_Cells[i];
							cell.SetPosition(size[otherAxis], offset[m_Axis], m_Axis == 0);
							size[otherAxis] += cell.size[otherAxis];
						}

						m_LineRects[dataIndex / m_MaxPerLine] = new Rect(offset.x, offset.y, size.x, size.y);

						max[m_Axis] = offset[m_Axis] + size[m_Axis];

						if (lineNo == 0)
						{
							firstCellOffsetOfLine = size[m_Axis] * (line - Mathf.Floor(line));
							contentPosition[m_Axis] += firstCellOffsetOfLine;
						}
					}

					dataIndex += cellCountOfLine;
					++lineNo;

					stop = (max[m_Axis] - contentPosition[m_Axis]) >= m_ViewRect.max[m_Axis];
				}

				m_MaxIndex = dataIndex - 1;

				if (!stop)
				{
					stop = (max[m_Axis] - min[m_Axis]) >= m_ViewRect.max[m_Axis];

					dataIndex = m_MinIndex;

					while (!stop && dataIndex > 0)
					{
						dataIndex -= m_MaxPerLine;

						Vector2 offset = Vector2.zero;
						Vector2 size = Vector2.zero;

						for (int i = 0; i < m_MaxPerLine; ++i)
						{
							var cell = DequeueOrCreateCell(dataIndex + i, i);
							size[m_Axis] = Mathf.Max(size[m_Axis], cell.size[m_Axis]);
						}

						offset[m_Axis] = min[m_Axis] - size[m_Axis];

						for (int i = 0; i < m_MaxPerLine; ++i)
						{
							var cell = m_Cells[i];
							cell.SetPosition(size[otherAxis], offset[m_Axis], m_Axis == 0);
							size[otherAxis] += cell.size[otherAxis];
						}

						m_LineRects[dataIndex / m_MaxPerLine] = new Rect(offset.x, offset.y, size.x, size.y);

						min[m_Axis] = offset[m_Axis];

						stop = (max[m_Axis] - min[m_Axis]) >= m_ViewRect.max[m_Axis];
					}

					m_MinIndex = dataIndex;

					contentPosition = min;

					var viewOffset = m_ViewRect.max[m_Axis] - (max - min)[m_Axis];
					contentPosition[m_Axis] -= viewOffset;
				}

				m_ContentRect.min = min;
				m_ContentRect.max = max;
				if (resetContentRect)
				{
					if (m_Movement == Movement.Horizontal)
					{
						contentPosition.x = -contentPosition.x;
					}
					SetContentPosition(contentPosition);
				}
			}
			else
			{
				SetContentPosition(Vector2.zero);
			}
		}

		void MoveContentToPosition(Vector2 position)
		{
			position.x = -position.x;

			var offset = position[m_Axis];

			Vector2 viewMin = m_ViewRect.min;
			float viewMinOffset = viewMin[m_Axis];
			Vector2 viewMax = m_ViewRect.max;
			float viewMaxOffset = viewMax[m_Axis];

			Vector2 min = m_ContentRect.min;
			Vector2 max = m_ContentRect.max;

			//前端扩展
			var otherAxis = (m_Axis + 1) % 2;
			while (m_MinIndex > 0 && min[m_Axis] - offset > viewMinOffset)
			{
				if (m_MaxIndex >= 0)
				{
					var maxLine = m_MaxIndex / m_MaxPerLine;
					var prevLineRect = m_LineRects[maxLine];
					if (viewMaxOffset <= prevLineRect.min[m_Axis] - offset)
					{
						var baseIndex = maxLine * m_MaxPerLine;
						ReuseCellRange(baseIndex, m_MaxIndex);
						max[m_Axis] = prevLineRect.min[m_Axis];
						m_MaxIndex = baseIndex - 1;
					}
				}

				m_MinIndex -= m_MaxPerLine;

				Vector2 offsetVec = Vector2.zero;
				Vector2 sizeVec = Vector2.zero;

				for (var i = 0; i < m_MaxPerLine; ++i)
				{
					var cell = DequeueOrCreateCell(m_MinIndex + i, i);
					sizeVec[m_Axis] = Mathf.Max(sizeVec[m_Axis], cell.size[m_Axis]);
				}

				offsetVec[m_Axis] = min[m_Axis] -= sizeVec[m_Axis];

				for (var i = 0; i < m_MaxPerLine; ++i)
				{
					var cell = m_Cells[i];
					cell.SetPosition(sizeVec[otherAxis], offsetVec[m_Axis], m_Axis == 0);
					sizeVec[otherAxis] += cell.size[otherAxis];
				}

				m_LineRects[m_MinIndex / m_MaxPerLine] = new Rect(offsetVec.x, offsetVec.y, sizeVec.x, sizeVec.y);
			}

			//末端扩展
			var maxIndex = m_Values.Count - 1;
			while (m_MaxIndex < maxIndex && max[m_Axis] - offset < viewMaxOffset)
			{
				var beginIndex = (m_MaxIndex + 1) / m_MaxPerLine * m_MaxPerLine;

				if (m_MinIndex >= 0)
				{
					var minLineRect = m_LineRects[m_MinIndex / m_MaxPerLine];
					if (viewMinOffset >= minLineRect.max[m_Axis] - offset)
					{
						ReuseCellRange(m_MinIndex, (m_MinIndex += m_MaxPerLine) - 1);
						min[m_Axis] = minLineRect.max[m_Axis];
					}
				}

				var cellCountOfLine = 0;
				Vector2 offsetVec = Vector2.zero;
				Vector2 sizeVec = Vector2.zero;
				var rectY = beginIndex / m_MaxPerLine;
				offsetVec[m_Axis] = m_LineRects.ContainsKey(rectY) ? m_LineRects[rectY].min[m_Axis] : max[m_Axis];
				for (var i = 0; i < m_MaxPerLine; ++i)
				{
					var index = beginIndex + i;
					if (index > maxIndex)
					{
						break;
					}

					++cellCountOfLine;

					UITableViewCell cell = null;
					if (index <= m_MaxIndex)
					{
						cell = GetCellAndSwapIndex(index, i);
					}
					else
					{
						cell = DequeueOrCreateCell(index, i);
					}

					sizeVec[m_Axis] = Mathf.Max(sizeVec[m_Axis], cell.size[m_Axis]);
				}

				max[m_Axis] += sizeVec[m_Axis];

				for (var i = 0; i < cellCountOfLine; ++i)
				{
					var cell = m_Cells[i];
					cell.SetPosition(sizeVec[otherAxis], offsetVec[m_Axis], m_Axis == 0);
					sizeVec[otherAxis] += cell.size[otherAxis];
				}

				m_MaxIndex = beginIndex + cellCountOfLine - 1;

				m_LineRects[m_MaxIndex / m_MaxPerLine] = new Rect(offsetVec.x, offsetVec.y, sizeVec.x, sizeVec.y);
			}

			m_ContentRect.min = min;
			m_ContentRect.max = max;
		}

		public float GetMinLine()
		{
			var pos = m_Content.anchoredPosition;
			pos.x = -pos.x;

			var lineRectIndex = m_MinIndex / m_MaxPerLine;

			if (m_LineRects.Count == 0)
			{
				return 0;
			}

			var lineRect = m_LineRects[lineRectIndex];

			var posInLine = pos - lineRect.min;
			posInLine.x = posInLine.x / lineRect.size.x;
			posInLine.y = posInLine.y / lineRect.size.y;

			return lineRectIndex + posInLine[m_Axis];
		}

		public float GetMaxLine()
		{
			var pos = m_Content.anchoredPosition;
			pos.x = -pos.x;

			var lineRectIndex = Mathf.FloorToInt(m_MaxIndex / (float)m_MaxPerLine);

			if (m_LineRects.Count == 0)
			{
				return 0;
			}

			var lineRect = m_LineRects[lineRectIndex];

			var posInLine = lineRect.max - (pos + m_ViewRect.size);
			posInLine.x = posInLine.x / lineRect.size.x;
			posInLine.y = posInLine.y / lineRect.size.y;

			return lineRectIndex + 1 - posInLine[m_Axis];
		}

		private void UpdateScrollBars()
		{
			var minLine = GetMinLine();
			var maxLine = GetMaxLine();

			var count = Mathf.Ceil(m_Values.Count / (float)m_MaxPerLine);

			if (scrollBar != null && count > 0)
			{
				scrollBar.value = minLine / (minLine + count - maxLine);
				scrollBar.size = (maxLine - minLine) / count;
			}
		}

		#endregion

		#region UPDATE
		void LateUpdate()
		{
			float deltaTime = Time.unscaledDeltaTime;

			if (m_LookAtDurTime > 0)
			{
				float t = Mathf.Clamp01((Time.realtimeSinceStartup - m_LookAtStartTime) / m_LookAtDurTime);
				m_LookAtLine = Mathf.SmoothStep(m_LookAtStartLine, m_LookAtTargetLine, t);
				m_Dirty = true;
				if (t == 1)
				{
					m_LookAtDurTime = 0;
				}
			}

			if (m_Dirty)
			{
				if (m_LookAtLine >= 0)
				{
					InitializeCellLayout(m_LookAtLine, true);
				}
				else
				{
					InitializeCellLayout(-1, false);
				}

				m_LookAtLine = -1;
			}

			if (!m_Dragging)
			{
				if ((m_Velocity != Vector2.zero) || m_Dirty)
				{
					Vector2 position = m_Content.anchoredPosition;
					float offset = CalculateOffset(position);
					if (m_DragEffect == DragEffect.Elastic && offset != 0)
					{
						float velocity = m_Velocity[m_Axis];
						position[m_Axis] = Mathf.SmoothDamp(m_Content.anchoredPosition[m_Axis], m_Content.anchoredPosition[m_Axis] + offset, ref velocity, m_Elasticity, Mathf.Infinity, deltaTime);
						m_Velocity[m_Axis] = velocity;
					}
					else if (m_Inertia)
					{
						m_Velocity[m_Axis] *= Mathf.Pow(m_DecelerationRate, deltaTime);
						if (Mathf.Abs(m_Velocity[m_Axis]) < 1.0)
						{
							m_Velocity[m_Axis] = 0;
						}
						position[m_Axis] += m_Velocity[m_Axis] * deltaTime;
					}
					else
					{
						m_Velocity[m_Axis] = 0;
					}

					if (m_Velocity != Vector2.zero)
					{
						if (m_DragEffect == DragEffect.Clamped)
						{
							offset = CalculateOffset(position);
							position[m_Axis] += offset;
						}

						MoveContentToPosition(position);
						SetContentPosition(position);
					}
				}
			}

			if (m_Dragging && m_Inertia)
			{
				Vector3 newVelocity = (m_Content.anchoredPosition - m_PrevPosition) / deltaTime;
				m_Velocity = Vector3.Lerp(m_Velocity, newVelocity, deltaTime * 10);
			}

			UpdateScrollBars();

			ApplyReuseCell();

			m_Dirty = false;

			m_PrevPosition = m_Content.anchoredPosition;
		}

		private static float RubberDelta(float overStretching, float viewSize)
		{
			return (1 - (1 / ((Mathf.Abs(overStretching) * 0.55f / viewSize) + 1))) * viewSize * Mathf.Sign(overStretching);
		}

		#endregion

		void OnDestroy()
		{
			Scheduler.Remove(ref m_LongPressHandle);
			m_Values.Clear();
			m_Selections.Clear();
			m_Cells.Clear();

			m_LineRects.Clear();
			m_CellPrefabs.Clear();

			onInit = null;
			onClick = null;
			onPress = null;
			onLongPress = null;
			onSelected = null;
			onDeselected = null;
			onSelectionChanged = null;
		}
	}
}
