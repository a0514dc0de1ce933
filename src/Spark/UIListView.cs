/*
 * Implements a virtualized scrolling list on a masked viewport. Each data item is a Value holding
 * its data, the identifier of a registered cell prefab and a measured size. buildCellPostion
 * groups the items into Lines of up to m_MaxPerLine items along the scroll axis. Cell GameObjects
 * are only created as their lines come into view, and are destroyed only when their data is
 * removed. Calls that change the data set m_Dirty and lock movement; the next LateUpdate rebuilds
 * the layout, then creates the visible cells over several frames in a coroutine. Drag events move
 * the content directly, and LateUpdate adds inertia, elastic return from overscroll, velocity
 * tracking and timed jumps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using SLua;

namespace Spark {
	[RequireComponent(typeof(RectTransform))]
	[CustomLuaClass]
	public class UIListView : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IInitializePotentialDragHandler, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler {
		/// <summary>
		/// 滚动方向
		/// </summary>
		public enum Movement {
			Vertical,   //垂直
			Horizontal, //水平
		}

		/// <summary>
		/// 进度
		/// </summary>
		public delegate void OnProgresss(float progress);
		/// <summary>
		/// Raised by checkProgresss with a value from 0 to 1 rounded to one decimal, and only when
		/// that rounded value changes.
		/// </summary>
		public OnProgresss onProgresss;

		/// <summary>
		/// 滑动速度
		/// </summary>
		private const float MAX_SCROLL_SPEED = 5000f;


		/// <summary>
		/// 初始化完成
		/// </summary>
		public delegate void OnFirstInited(UIListView listView);
		/// <summary>
		/// Raised when initFirstCreatCells finishes, which happens after every rebuild and not only
		/// the first.
		/// </summary>
		public OnFirstInited onFirstInited;

		/// <summary>
		/// Masked viewport inside this RectTransform: x and y offset it, and a zero width or height
		/// means the full size. Awake limits the width and height to the RectTransform's sizeDelta.
		/// </summary>
		[SerializeField]
		private Rect m_Border;  //滚动边框
		[SerializeField]
		private Movement m_Movement;//滚动方向

		/// <summary>
		/// 是否存在碰撞
		/// </summary>
		[SerializeField]
		private bool m_IsClamped;

		/// <summary>
		/// 惯性滚动
		/// </summary>
		private bool m_Inertia = true;

		/// <summary>
		/// 回弹时间
		/// </summary>
		private float m_Elasticity = 0.1f;

		/// <summary>
		/// 减速率
		/// </summary>
		private float m_DecelerationRate = 0.135f;


		/// <summary>
		/// Content position before the last change made by SetContentPosition; the scroll direction
		/// and the drag velocity are both measured against it.
		/// </summary>
		private Vector2 m_PrevPosition = Vector2.zero;
		/// <summary>
		/// Only the scroll-axis component is decayed or damped; OnInitializePotentialDrag and
		/// setVarietyLock reset it to zero.
		/// </summary>
		private Vector2 m_Velocity = Vector2.zero;
		/// <summary>
		/// Pointer and content positions when the drag began; OnDrag adds the total pointer
		/// movement since then to the start position, not the movement of each event.
		/// </summary>
		private Vector2 m_PointerStartLocalCursor = Vector2.zero;
		private Vector2 m_ContentStartPosition = Vector2.zero;

		/// <summary>
		/// Cross axis, used for Vector2 indexing: 1 when m_Axis is 0, and 0 when it is 1.
		/// </summary>
		private int m_OtherAxis;

		private int m_Axis;
		/// <summary>
		/// Set by any data change and consumed in LateUpdate, so several changes in one frame cause
		/// a single rebuild.
		/// </summary>
		private bool m_Dirty;
		/// <summary>
		/// Index of the first line whose cells are treated as in view; stays -1 until AddData or a
		/// rebuild sets it.
		/// </summary>
		private int m_MinIndex = -1;
		/// <summary>
		/// Index of the last line treated as in view; initFirstCreatCells sets it, and
		/// MoveContentToPosition raises and lowers it.
		/// </summary>
		private int m_MaxIndex = -1;
		/// <summary>
		/// Highest line allowed as m_MinIndex, so that the last line can still fill the view; 0
		/// when all the content fits.
		/// </summary>
		private int m_MinIndexMax = -1;
		/// <summary>
		/// Lowest line allowed as m_MaxIndex: the last line that starts inside the view when the
		/// list is scrolled to the top.
		/// </summary>
		private int m_MaxIndexMin = -1;
		/// <summary>
		/// From (0,0) to the mask size, set in Start; the scroll checks compare against its min and
		/// max.
		/// </summary>
		private Rect m_ViewRect;
		/// <summary>
		/// From (0,0) to the laid-out content size; buildCellPostion sets its max.
		/// </summary>
		private Rect m_ContentRect;

		/// <summary>
		/// Moving child that parents every cell; its anchoredPosition is the scroll offset.
		/// </summary>
		private RectTransform m_Content;
		/// <summary>
		/// Masked child that acts as the visible viewport.
		/// </summary>
		private RectTransform m_ListContent;
		private bool m_Dragging;
		/// <summary>
		/// False while the creation coroutine runs; LateUpdate does no scrolling until it becomes
		/// true.
		/// </summary>
		private bool m_isFirstInitCellComplete;

		/// <summary>
		/// Prefabs keyed by their cell identifier; AddData and InsertData read this map without
		/// checking that the key exists.
		/// </summary>
		private Dictionary<string, GameObject> m_CellPrefabs = new Dictionary<string, GameObject>();
		/// <summary>
		/// Data items in list order; a Value's index here is the dataIndex of its cell.
		/// </summary>
		private List<Value> m_Values = new List<Value>();
		/// <summary>
		/// Rebuilt from m_Values by buildCellPostion; each Line shares its Value objects with
		/// m_Values.
		/// </summary>
		private List<Line> m_ValueLines = new List<Line>();

		/// <summary>
		/// 长按时程
		/// </summary>
		[SerializeField]
		private int m_LongPressTimeout = 500;

		/// <summary>
		/// 长按触发间隔
		/// </summary>
		[SerializeField]
		private int m_LongPressInterval = 200;

		/// <summary>
		/// 长按时程句柄
		/// </summary>
		private int m_LongPressHandle = 0;

		[SerializeField]
		private Vector2 m_Spacing = Vector2.zero;   //间隔

		[SerializeField]
		private int m_MaxPerLine = 1;   //每行的最大个数


		[SerializeField]
		private List<UIListViewCell> m_CellTemplates = new List<UIListViewCell>();  //列表属性

		/// <summary>
		/// scrollView是否开启滑动开关
		/// </summary>
		private bool m_ScrollNestingLocking = false;

		/// <summary>
		/// 正在移动中锁
		/// </summary>
		private bool m_VarietyLocking = false;

		/// <summary>
		/// 是否出现碰撞锁，当不足一屏是锁定
		/// </summary>
		private bool m_ClampedLocking = false;

		/// <summary>
		/// 定位上个视图的位置
		/// </summary>
		private float m_LookAtLastFramePos = 0;

		/// <summary>
		/// 移动终点
		/// </summary>
		private float m_LookAtEndPos = 0; //移动终点
		/// <summary>
		/// 移动起点
		/// </summary>
		private float m_LookAtStartPos = 0;   //移动起点
		/// <summary>
		/// 移动起始时间
		/// </summary>
		private float m_LookAtStartTime = 0;  //移动起始时间
		/// <summary>
		/// 移动时间
		/// </summary>
		private float m_LookAtDurTime = 0;    //移动时间

		/// <summary>
		/// 进度
		/// </summary>
		private float m_Progress;

		/// <summary>
		/// 禁止滚动视图
		/// </summary>
		private bool _disableScroll = false;
		/// <summary>
		/// Only the drag handlers check this flag; inertia or a jump that has already started
		/// continues in LateUpdate.
		/// </summary>
		public bool disableScroll {
			get {
				return _disableScroll;
			}
			set {
				_disableScroll = value;
			}
		}

		/// <summary>
		/// 数据数量
		/// </summary>
		public int dataCount {
			get {
				return m_Values.Count;
			}
		}

		#region 优化属性
		/// <summary>
		/// 开启优化视图
		/// </summary>
		public bool isOptimization;

		/// <summary>
		/// 底部优化最小值
		/// </summary>
		private int m_OptimizationMin;

		/// <summary>
		/// 底部优化最大值
		/// </summary>
		private int m_OptimizationMax;
		#endregion

		/// <summary>
		/// 优化寻找是否出界
		/// </summary>
		private bool m_OptimizationLeft;
		/// <summary>
		/// Set by CalculateOffset when the content is pulled past its start or end, and cleared by
		/// OnEndDrag and rebuilds; while set, setOptimization extends its range to the first or
		/// last line.
		/// </summary>
		private bool m_OptimizationRight;

		#region EventSystem
		/// <summary>
		/// 初始化事件
		/// </summary>
		public delegate void OnInit(UIListView listView, UIListViewCell cell, object data);
		/// <summary>
		/// Called by creatCell when a cell is created, by SetData and by Refresh; it binds data to
		/// a cell.
		/// </summary>
		public OnInit onInit;

		/// <summary>
		/// 点击事件
		/// </summary>
		public delegate void OnTouchEvent(UIListView listView, UIListViewCell cell, GameObject target);
		/// <summary>
		/// The list's own pointer handlers pass a null cell, so these events only fire when
		/// HandleClick or HandlePress is called with a real cell.
		/// </summary>
		public OnTouchEvent onClick;
		public OnTouchEvent onPress;
		public OnTouchEvent onLongPress;

		/// <summary>
		/// 选中事件
		/// </summary>
		public delegate void OnSelectEvent(UIListView listView, int dataIndex);
		public OnSelectEvent onSelected;
		public OnSelectEvent onDeselected;

		/// <summary>
		/// 选择数量改变事件
		/// </summary>
		/// <param name="listView"></param>
		public delegate void OnSelectionChanged(UIListView listView);
		public OnSelectionChanged onSelectionChanged;
		#endregion

		/// <summary>
		/// Sets up the hierarchy: this RectTransform holds the masked _ListView, which holds the
		/// moving _Content. It must run before Start, which reads the mask size.
		/// </summary>
		protected override void Awake() {
			base.Awake();

			// m_Axis is the scroll axis used to index Vector2 values (0 = x for Horizontal, 1 = y
			// for Vertical); m_OtherAxis is the cross axis.
			m_Axis = m_Movement == Movement.Horizontal ? 0 : 1;
			m_OtherAxis = (m_Axis + 1) % 2;

			RectTransform rectTransform = transform as RectTransform;
			// Centre anchors and pivot make the offset arithmetic below relative to the centre of
			// this RectTransform.
			rectTransform.pivot = rectTransform.anchorMax = rectTransform.anchorMin = new Vector2(0.5f, 0.5f);

			m_Spacing[0] = Mathf.Max(0f, m_Spacing[0]);
			m_Spacing[1] = Mathf.Max(0f, m_Spacing[1]);

			// A zero width or height in the inspector means the border uses the full size of this
			// RectTransform.
			if (m_Border.width == 0) {
				m_Border.width = rectTransform.sizeDelta.x;
			} else {
				m_Border.width = Mathf.Min(m_Border.width, rectTransform.sizeDelta.x);
			}
			if (m_Border.height == 0) {
				m_Border.height = rectTransform.sizeDelta.y;
			} else {
				m_Border.height = Mathf.Min(m_Border.height, rectTransform.sizeDelta.y);
			}

			m_ContentRect = new Rect(0f, 0f, 0f, 0f);

			m_ListContent = SparkTools.AddChild<RectTransform>(gameObject);

			// Example: with a size of 400x600 and a border of (10, 20, 300, 500), the position is
			// (10 - 50, 50 - 20) = (-40, 30).
			m_ListContent.anchoredPosition = new Vector2(m_Border.x - (rectTransform.sizeDelta.x - m_Border.width) / 2, (rectTransform.sizeDelta.y - m_Border.height) / 2 - m_Border.y);
			m_ListContent.name = "_ListView";
			m_ListContent.sizeDelta = m_Border.size;
			// The Image gives the Mask a graphic; showMaskGraphic false hides that graphic and
			// keeps the clipping.
			m_ListContent.gameObject.AddComponent<UnityEngine.UI.Image>();
			m_ListContent.gameObject.AddComponent<UnityEngine.UI.Mask>().showMaskGraphic = false;

			m_Content = SparkTools.AddChild<RectTransform>(m_ListContent.gameObject);
			m_Content.name = "_Content";
			m_Content.sizeDelta = Vector2.zero;
			// Anchors the content at the top-left of the viewport, so cell layout offsets start
			// from that corner.
			m_Content.anchorMax = m_Content.anchorMin = new Vector2(0, 1);
			m_Content.gameObject.hideFlags = HideFlags.HideAndDontSave;
		}

		protected override void Start() {
			base.Start();
			// Read here rather than in Awake so that the mask's rect has its final size.
			m_ViewRect = new Rect() {
				min = Vector2.zero,
				max = m_ListContent.rect.size
			};

			// When a parent UIScrollView exists, this list never scrolls: drag handlers and
			// LateUpdate both return early.
			m_ScrollNestingLocking = transform.GetComponentsInParent<UIScrollView>().Length > 0;
		}

		public void OnInitializePotentialDrag(PointerEventData eventData) {
			// A new touch stops any inertia that is still running.
			m_Velocity = Vector2.zero;
		}

		public void OnBeginDrag(PointerEventData eventData) {
			// Starting a drag cancels a pending long press.
			Scheduler.Remove(ref m_LongPressHandle);

			//只有一个元素不响应拖动
			//scrollView嵌套时，父级开启滑动，子级不开启滑动
			//跳转时屏蔽拖动
			//碰撞处理
			if (m_Values.Count <= 0 || m_ScrollNestingLocking || m_VarietyLocking || m_ClampedLocking || disableScroll || IsJumpScroll())
				return;

			// Snapshot of the visible line range; setOptimization uses it so that lines which
			// scroll out during the drag are still updated.
			m_OptimizationMin = m_MinIndex;
			m_OptimizationMax = m_MaxIndex;
			m_Dragging = true;
			m_ContentStartPosition = m_Content.anchoredPosition;

			//计算本地的触点位置
			m_PointerStartLocalCursor = Vector2.zero;
			// The return value is ignored here; OnDrag returns early when the current pointer
			// cannot be mapped.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
		}

		//拖动进行时
		public void OnDrag(PointerEventData eventData) {
			if (!m_Dragging || m_Values.Count <= 0 || m_ScrollNestingLocking || m_VarietyLocking || m_ClampedLocking || disableScroll || IsJumpScroll())
				return;

			Vector2 localCursor;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, eventData.position, eventData.pressEventCamera, out localCursor))
				return;

			// Example: the content starts at y 100 and the pointer has moved 30 up, so the new
			// position is y 130.
			Vector2 pointerDelta = localCursor - m_PointerStartLocalCursor;
			Vector2 position = m_ContentStartPosition + pointerDelta;

			// The clamp comes first so that cells are created for the final position.
			position = checkClamped(position);

			MoveContentToPosition(position);
			SetContentPosition(position);
		}

		/// <summary>
		/// 检查碰撞
		/// </summary>
		/// <param name="position"></param>
		private Vector2 checkClamped(Vector2 position) {
			// Keeps the content inside its bounds when m_IsClamped is set. Example: vertical
			// content of 1000 in a view of 400 is held to y 0..600; horizontal content is held to
			// x -600..0.
			if (m_IsClamped) {

				if (m_Movement == Movement.Horizontal) {
					if (position[m_Axis] > 0) {
						position[m_Axis] = 0;
					}
					if (position[m_Axis] < -(m_ContentRect.max[m_Axis] - m_ViewRect.max[m_Axis])) {
						position[m_Axis] = -(m_ContentRect.max[m_Axis] - m_ViewRect.max[m_Axis]);
					}
				} else if (m_Movement == Movement.Vertical) {
					if (position[m_Axis] < 0) {
						position[m_Axis] = 0;
					}
					if (position[m_Axis] > m_ContentRect.max[m_Axis] - m_ViewRect.max[m_Axis]) {
						position[m_Axis] = m_ContentRect.max[m_Axis] - m_ViewRect.max[m_Axis];
					}
				}
			}

			return position;
		}

		//拖动结束
		public void OnEndDrag(PointerEventData eventData) {
			if (m_Values.Count <= 0 || m_ScrollNestingLocking || m_VarietyLocking || m_ClampedLocking || disableScroll || IsJumpScroll()) {
				return;
			}
			// m_Velocity is kept here, so LateUpdate continues with inertia after the release.
			m_Dragging = false;
			m_OptimizationLeft = false;
			m_OptimizationRight = false;
		}
		public void OnPointerClick(PointerEventData eventData) {
			HandleClick(null, gameObject);
		}
		public void OnPointerDown(PointerEventData eventData) {
			HandlePress(true, null, gameObject);
		}
		public void OnPointerUp(PointerEventData eventData) {
			HandlePress(false, null, gameObject);
		}

		public void HandleClick(UIListViewCell cell, GameObject target) {
			if (onClick != null && cell != null) {
				onClick(this, cell, target);
			}
		}

		/// <summary>
		/// Any press or release cancels the pending long-press timer first. A press on a cell fires
		/// onPress, then after m_LongPressTimeout starts an interval that repeats onLongPress every
		/// m_LongPressInterval.
		/// </summary>
		public void HandlePress(bool pressed, UIListViewCell cell, GameObject target) {
			Scheduler.Remove(ref m_LongPressHandle);
			if (pressed && cell != null) {
				if (onPress != null) {
					onPress(this, cell, target);
				}

				if (onLongPress != null) {
					// The handle is replaced by the interval's handle inside the timeout callback,
					// so one Remove cancels whichever of the two is active.
					m_LongPressHandle = Scheduler.Timeout(() => {
						m_LongPressHandle = Scheduler.Interval(() => {
							onLongPress(this, cell, target);
						}, m_LongPressInterval);
					}, m_LongPressTimeout);
				}
			}
		}

		/// <summary>
		/// 获取Data
		/// </summary>
		public object GetData(int index) {
			// An out-of-range index returns null instead of throwing.
			if (index >= 0 && index < m_Values.Count) {
				return m_Values[index].data;
			} else {
				return null;
			}
		}

		public object GetData(UIListViewCell cell) {
			return GetData(cell.dataIndex);
		}

		/// <summary>
		/// 获取Cell
		/// </summary>
		public UIListViewCell GetCell(int index) {
			// Linear search that only finds cells already created, because cells are built lazily.
			foreach (Value value in m_Values) {
				if (value.cell != null && value.cell.dataIndex == index) {
					return value.cell;
				}
			}
			return null;
		}

		public UIListViewCell GetCell(object data) {
			int index = GetIndex(data);
			if (index < 0)
				return null;
			return GetCell(index);
		}

		/// <summary>
		/// 获取Index
		/// </summary>
		public int GetIndex(object data) {
			for (int i = 0, imax = m_Values.Count; i < imax; ++i) {
				Value cell = m_Values[i];
				// Uses reference equality on object, so a boxed value type passed again as a new
				// box finds nothing and returns -1.
				if (cell.data == data) {
					return i;
				}
			}

			return -1;
		}
		public int GetIndex(UIListViewCell cell) {
			return cell.dataIndex;
		}

		/// <summary>
		/// 当前cell是否正在显示范围
		/// </summary>
		public bool IsContainRect(UIListViewCell cell) {
			//检测cell的边界是否在视图内
			if (m_Movement == Movement.Vertical) {
				// Tests whether either scroll-axis edge of the cell, centre offset included, lies
				// within the viewport: [-height, 0] for vertical, and [0, width] for the
				// horizontal branch below. Then it tests the cross axis the same way with the
				// opposite sign range.
				float right = cell.rectTransform.anchoredPosition[m_Axis] + m_Content.anchoredPosition[m_Axis] + cell.size[m_Axis] / 2 + cell.center[m_Axis];
				float left = cell.rectTransform.anchoredPosition[m_Axis] + m_Content.anchoredPosition[m_Axis] - cell.size[m_Axis] / 2 + cell.center[m_Axis];
				if ((left <= 0 && left >= -m_ListContent.sizeDelta[m_Axis]) || (right <= 0 && right >= -m_ListContent.sizeDelta[m_Axis])) {
					float top = cell.rectTransform.anchoredPosition[m_OtherAxis] + m_Content.anchoredPosition[m_OtherAxis] + cell.size[m_OtherAxis] / 2 + cell.center[m_OtherAxis];
					float down = cell.rectTransform.anchoredPosition[m_OtherAxis] + m_Content.anchoredPosition[m_OtherAxis] - cell.size[m_OtherAxis] / 2 + cell.center[m_OtherAxis];
					if ((down >= 0 && down <= m_ListContent.sizeDelta[m_OtherAxis]) || (top >= 0 && top <= m_ListContent.sizeDelta[m_OtherAxis])) {
						return true;
					}
				}
			} else {
				float top = cell.rectTransform.anchoredPosition[m_Axis] + m_Content.anchoredPosition[m_Axis] + cell.size[m_Axis] / 2 + cell.center[m_Axis];
				float down = cell.rectTransform.anchoredPosition[m_Axis] + m_Content.anchoredPosition[m_Axis] - cell.size[m_Axis] / 2 + cell.center[m_Axis];
				if ((down >= 0 && down <= m_ListContent.sizeDelta[m_Axis]) || (top >= 0 && top <= m_ListContent.sizeDelta[m_Axis])) {
					top = cell.rectTransform.anchoredPosition[m_OtherAxis] + m_Content.anchoredPosition[m_OtherAxis] + cell.size[m_OtherAxis] / 2 + cell.center[m_OtherAxis];
					down = cell.rectTransform.anchoredPosition[m_OtherAxis] + m_Content.anchoredPosition[m_OtherAxis] - cell.size[m_OtherAxis] / 2 + cell.center[m_OtherAxis];
					if ((down <= 0 && down >= -m_ListContent.sizeDelta[m_OtherAxis]) || (top <= 0 && top >= -m_ListContent.sizeDelta[m_OtherAxis])) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 移动Content
		/// </summary>
		private void MoveContentToPosition(Vector2 position) {
			// Creates cells for lines entering the view and moves the index range as the content
			// scrolls. It needs built lines and a valid m_MinIndex and m_MaxIndex, and must run
			// before SetContentPosition, because the direction compares against m_PrevPosition.
			UIListViewCell cell = null;
			Line line = null;
			Value value = null;

			//Min表示最上方,Max表示最下方
			float minPosition = Mathf.Abs(m_ValueLines[m_MinIndex].positon[m_Axis]) - Mathf.Abs(position[m_Axis]);
			float minLineEnd = minPosition + m_ValueLines[m_MinIndex].size[m_Axis]; //第一个Cell加上自身的高度
			float maxPosition = m_ValueLines[m_MaxIndex].positon[m_Axis] - Mathf.Abs(position[m_Axis]);

			// Backward means toward later items: a rising y for vertical, a falling x for
			// horizontal.
			bool isBackWard = false;
			bool isFrontWard = false;
			if (m_Movement == Movement.Vertical) { //多行
				isBackWard = position[m_Axis] > m_PrevPosition[m_Axis];
				isFrontWard = position[m_Axis] < m_PrevPosition[m_Axis];
			} else { //单行
				isBackWard = position[m_Axis] < m_PrevPosition[m_Axis];
				isFrontWard = position[m_Axis] > m_PrevPosition[m_Axis];
			}

			if (isBackWard) {
				//向后补充Cell
				while (maxPosition < m_ViewRect.max[m_Axis]) {
					m_MaxIndex = Mathf.Min(m_MaxIndex + 1, m_ValueLines.Count - 1);
					line = m_ValueLines[m_MaxIndex];
					// Stops once the last line is reached and already has cells, so the loop
					// cannot repeat on the clamped index.
					if (m_MaxIndex == m_ValueLines.Count - 1 && line.values.Count > 0 && line.values[0].cell != null) {
						break;
					}
					for (int i = 0; i < line.values.Count; i++) {
						int dataIndex = m_MaxIndex * m_MaxPerLine + i;
						value = line.values[i];
						cell = value.cell;
						if (cell == null) {
							cell = value.cell = creatCell(dataIndex);
							cell.listView = this;
							cell.dataIndex = dataIndex;
							cell.SetPosition(value.positon.x, value.positon.y, m_Axis == 0);
							cell.gameObject.SetActive(true);
						}
					}
					maxPosition = m_ValueLines[m_MaxIndex].positon[m_Axis] - Mathf.Abs(position[m_Axis]);
				}
				// m_MinIndex moves forward by at most one line per call, and only when the first
				// line has fully left the view, capped at m_MinIndexMax.
				if (minLineEnd < m_ViewRect.min[m_Axis]) {
					m_MinIndex = Mathf.Min(m_MinIndex + 1, m_MinIndexMax);
				}
			} else if (isFrontWard) {
				//向前补充Cell
				while (minPosition > m_ViewRect.min[m_Axis]) {
					m_MinIndex = Mathf.Max(m_MinIndex - 1, 0);
					line = m_ValueLines[m_MinIndex];
					if (m_MinIndex == 0 && line.values.Count > 0 && line.values[0].cell != null) {
						break;
					}
					for (int i = 0; i < line.values.Count; i++) {
						int dataIndex = m_MinIndex * m_MaxPerLine + i;
						value = line.values[i];
						cell = value.cell;
						if (cell == null) {
							cell = value.cell = creatCell(dataIndex);
							cell.listView = this;
							cell.dataIndex = dataIndex;
							cell.SetPosition(value.positon.x, value.positon.y, m_Axis == 0);
							cell.gameObject.SetActive(true);
						}
					}
					minPosition = Mathf.Abs(m_ValueLines[m_MinIndex].positon[m_Axis]) - Mathf.Abs(position[m_Axis]);
				}
				if (maxPosition > m_ViewRect.max[m_Axis]) {
					m_MaxIndex = Mathf.Max(m_MaxIndex - 1, m_MaxIndexMin);
				}
			}
		}

		/// <summary>
		/// 设置Content位置
		/// </summary>
		private void SetContentPosition(Vector2 position) {
			// Keeps the cross axis unchanged and records the old position only when the position
			// actually changes.
			if (m_Movement == Movement.Horizontal) {
				position.y = m_Content.anchoredPosition.y;
			} else {
				position.x = m_Content.anchoredPosition.x;
			}

			if (position != m_Content.anchoredPosition) {
				m_PrevPosition = m_Content.anchoredPosition;
				m_Content.anchoredPosition = position;
			}
		}

		/// <summary>
		/// 计算越界偏移
		/// </summary>
		private float CalculateOffset(Vector2 position) {
			// Returns how far the content is pulled past an edge; LateUpdate adds this offset as
			// the target of its SmoothDamp.
			float offset = 0;
			Vector2 min = m_ContentRect.min;
			Vector2 max = m_ContentRect.max;

			if (m_Movement == Movement.Horizontal) {
				min.x += position.x;
				max.x += position.x;
				if (min.x > m_ViewRect.min.x) {
					m_OptimizationLeft = true;
					offset = m_ViewRect.min.x - min.x;
				} else if (max.x < m_ViewRect.max.x) {
					m_OptimizationRight = true;
					if (m_ContentRect.size.x < m_ViewRect.size.x) {
						offset = m_ViewRect.min.x - min.x;
					} else {
						offset = m_ViewRect.max.x - max.x;
					}
				}
			} else {
				min.y -= position.y;
				max.y -= position.y;
				if (min.y > m_ViewRect.min.y) {
					m_OptimizationLeft = true;
					// Example: vertical content at y -40 gives an offset of 40, which pulls it
					// back to 0.
					offset = min.y - m_ViewRect.min.y;
				} else if (max.y < m_ViewRect.max.y) {
					m_OptimizationRight = true;
					if (m_ContentRect.size.y < m_ViewRect.size.y) {
						offset = min.y - m_ViewRect.min.y;
					} else {
						// Example: content 1000, view 400, y 700 gives max 300 and an offset of
						// -100, which settles at 600. Content shorter than the view is pulled back
						// to 0 instead.
						offset = max.y - m_ViewRect.max.y;
					}
				}
			}

			return offset;
		}

		/// <summary>
		/// Same as SetContentPosition except that m_PrevPosition is left unchanged.
		/// </summary>
		protected virtual void SetContentAnchoredPosition(Vector2 position) {
			if (m_Movement == Movement.Vertical) {
				position.x = m_Content.anchoredPosition.x;
			} else {
				position.y = m_Content.anchoredPosition.y;
			}

			if (position != m_Content.anchoredPosition) {
				m_Content.anchoredPosition = position;
			}
		}

		/// <summary>
		/// 锁定移动
		/// </summary>
		private void setVarietyLock() {
			// Blocks drags until a rebuild or a jump clears the lock, and stops inertia and any
			// drag in progress.
			m_VarietyLocking = true;
			m_Velocity = Vector2.zero;
			m_Dragging = false;
		}

		/// <summary>
		/// 检查进度
		/// </summary>
		private void checkProgresss() {
			if (onProgresss != null) {
				// Example: m_MinIndex 3 and m_MinIndexMax 10 give 0.3.
				float progress = Mathf.Max(Mathf.Min((float)Math.Round((float)m_MinIndex / m_MinIndexMax, 1), 1f), 0f);
				if (!Mathf.Approximately(m_Progress, progress)) {
					onProgresss(progress);
					m_Progress = progress;
				}
			}
		}

		/// <summary>
		/// 优化视图
		/// </summary>
		private void setOptimization() {
			if (isOptimization) {
				int lastIndex = m_ValueLines.Count - 1;
				// The range covers the lines visible now and at the start of the drag, widened to
				// an end when an overscroll flag is set; each created cell learns from
				// IsContainRect whether it is inside the view.
				int min = m_OptimizationLeft ? 0 : Mathf.Min(m_MinIndex, m_OptimizationMin);
				int max = m_OptimizationRight ? lastIndex : Mathf.Max(m_MaxIndex, m_OptimizationMax);
				if (min >= 0 && max <= lastIndex) {
					for (int i = min; i <= max; i++) {
						for (int j = 0; j < m_ValueLines[i].values.Count; j++) {
							UIListViewCell cell = m_ValueLines[i].values[j].cell;
							if (cell != null) {
								cell.UpdateOptimization(IsContainRect(cell));
							}
						}
					}
				}
			}
		}

		private void LateUpdate() {
			float deltaTime = Time.unscaledDeltaTime;

			// Rebuild step: relays out the lines, restarts cell creation from m_MinIndex and
			// clears the movement lock. With no data it does nothing else.
			if (m_Dirty) {
				m_Dirty = false;
				// A rebuild stops the cell creation of the one before it.
				StopAllCoroutines();
				m_isFirstInitCellComplete = false;
				m_OptimizationLeft = false;
				m_OptimizationRight = false;
				if (m_Values.Count > 0) {
					buildCellPostion();
					// Cells are created over several frames by a coroutine;
					// m_isFirstInitCellComplete stays false until it ends, which blocks all
					// scrolling below.
					StartCoroutine(initFirstCreatCells(m_MinIndex));
					if (isOptimization) {
						// The first optimization pass after a rebuild covers every line.
						m_OptimizationMin = 0;
						m_OptimizationMax = m_ValueLines.Count - 1;
					}
					m_VarietyLocking = false;
				}
			}

			if (!m_isFirstInitCellComplete || m_Values.Count <= 0 || m_ScrollNestingLocking)
				return;

			Vector2 position = Vector2.zero;

			//松手后的惯性滚动
			if (IsManualScrollPress()) {
				// Inertia phase after release; it does not run during a jump. Overscroll is damped
				// back with smoothing time m_Elasticity, and otherwise velocity decays.
				position = m_Content.anchoredPosition;
				float offset = CalculateOffset(position);
				if (offset != 0) {
					float speed = m_Velocity[m_Axis];
					position[m_Axis] = Mathf.SmoothDamp(m_Content.anchoredPosition[m_Axis], m_Content.anchoredPosition[m_Axis] + offset, ref speed, m_Elasticity, Mathf.Infinity, deltaTime);
					m_Velocity[m_Axis] = speed;
				} else if (m_Inertia) {
					// Frame-rate independent decay: the velocity keeps 13.5% per second. At 60 fps
					// the factor is about 0.967, so 1000 falls to about 967 in one frame.
					m_Velocity[m_Axis] *= Mathf.Pow(m_DecelerationRate, deltaTime);
					// Snapping a small velocity to zero ends the inertia phase.
					if (Mathf.Abs(m_Velocity[m_Axis]) < 1) {
						m_Velocity[m_Axis] = 0;
					}
					position[m_Axis] += m_Velocity[m_Axis] * deltaTime;
				} else {
					m_Velocity[m_Axis] = 0;
				}

				// Cells are only moved or created while there is velocity; the optimization pass
				// still runs every frame.
				if (m_Velocity != Vector2.zero) {
					position = checkClamped(position);
					MoveContentToPosition(position);
					SetContentPosition(position);
					checkProgresss();
				}
				setOptimization();
			}

			//拖动中计算速度
			if (IsManualScrollUp()) {
				// While dragging, velocity is the content movement since the last change divided
				// by the frame time. The scroll axis is capped at 5000 and blended in with factor
				// deltaTime*10.
				position = (m_Content.anchoredPosition - m_PrevPosition) / deltaTime;
				position[m_Axis] = position[m_Axis] < 0 ? Mathf.Max(-MAX_SCROLL_SPEED, position[m_Axis]) : Mathf.Min(MAX_SCROLL_SPEED, position[m_Axis]);
				m_Velocity = Vector2.Lerp(m_Velocity, position, deltaTime * 10);
				setOptimization();
			}

			//跳转滚动
			if (IsJumpScroll()) {
				// Eases from the start to the end over the duration in real time. Reaching t == 1
				// ends the jump and unlocks dragging.
				float t = Mathf.Clamp01((Time.realtimeSinceStartup - m_LookAtStartTime) / m_LookAtDurTime);
				position[m_Axis] = Mathf.SmoothStep(m_LookAtStartPos, m_LookAtEndPos, t);
				MoveContentToPosition(position);
				SetContentPosition(position);
				checkProgresss();
				setOptimization();
				if (t == 1) {
					m_LookAtDurTime = 0;
					m_VarietyLocking = false;
				}
			}
		}

		/// <summary>
		/// 添加数据
		/// </summary>
		public void AddData(object data) {
			// Uses the empty identifier, so a prefab registered under that identifier must exist.
			AddData(data, string.Empty);
		}

		public void AddData(object data, string identifier) {
			setVarietyLock();
			m_MinIndex = Mathf.Max(0, m_MinIndex);
			// The size is taken from the prefab's cell component; an identifier that was never
			// registered throws here.
			m_Values.Add(new Value() {
				data = data,
				identifier = identifier,
				size = m_CellPrefabs[identifier].GetComponent<UIListViewCell>().size
			});
			m_Dirty = true;
		}

		/// <summary>
		/// 更新Cell的边界
		/// </summary>
		public void UpdataCellBounds(UIListViewCell cell) {
			if (m_Values.Count > cell.dataIndex) {
				setVarietyLock();
				// Re-measures the cell, stores the new size and rebuilds with the cell's line as
				// the first line.
				m_MinIndex = cell.dataIndex / m_MaxPerLine;
				cell.UpdateBounds(true);
				m_Values[cell.dataIndex].size = cell.size;
				m_Dirty = true;
			}
		}

		/// <summary>
		/// 跳转到指定位置
		/// </summary>
		public void JumpToIndex(int index) {
			JumpToIndex(index, 0f);
		}

		/// <summary>
		/// A time of 0 repositions at once through a rebuild; otherwise LateUpdate animates the
		/// move.
		/// </summary>
		public void JumpToIndex(int index, float time) {
			if (time == 0) {
				LookAt(index);
			} else {
				setVarietyLock();
				// The target is the item's layout position from the last rebuild; index must be a
				// valid index, and -1 from JumpTo throws. positon holds the line offset in y for
				// both movements, and horizontal content moves to negative x.
				m_LookAtEndPos = m_Movement == Movement.Vertical ? m_Values[index].positon.y : -m_Values[index].positon.y;
				m_LookAtStartPos = m_Content.anchoredPosition[m_Axis];
				m_LookAtLastFramePos = 0;
				m_LookAtStartTime = Time.realtimeSinceStartup;
				m_LookAtDurTime = time;
			}
		}

		public void JumpTo(object data) {
			JumpTo(data, 0f);
		}

		public void JumpTo(object data, float time) {
			JumpToIndex(GetIndex(data), time);
		}

		/// <summary>
		/// 定位到指定位置
		/// </summary>
		public void LookAt(int index) {
			setVarietyLock();
			m_MinIndex = index / m_MaxPerLine;
			m_Dirty = true;
		}

		public void LookAt(UIListViewCell cell) {
			LookAt(GetIndex(cell));
		}

		/// <summary>
		/// 插入数据
		/// </summary>
		public void InsertData(int index, object data, string identifier = "") {
			// An index past the end falls back to appending.
			if (m_Values.Count > index) {
				setVarietyLock();
				m_MinIndex = index / m_MaxPerLine;
				m_Values.Insert(index, new Value() {
					data = data,
					identifier = identifier,
					size = m_CellPrefabs[identifier].GetComponent<UIListViewCell>().size
				});
			} else {
				AddData(data, identifier);
			}
			m_Dirty = true;
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		public void RemoveData(int index) {
			if (m_Values.Count > index) {
				setVarietyLock();
				// Only created cells have a GameObject to destroy.
				if (m_Values[index].cell != null) {
					Destroy(m_Values[index].cell.gameObject);
				}
				m_Values.RemoveAt(index);
				m_Dirty = true;
			}
		}

		public void RemoveAll() {
			// Unlike RemoveData this does not lock movement; with no data left, LateUpdate skips
			// the rebuild and all scrolling.
			for (int i = 0; i < m_Values.Count; i++) {
				if (m_Values[i].cell != null) {
					Destroy(m_Values[i].cell.gameObject);
				}
			}
			m_Values.Clear();
			m_Dirty = true;
		}

		public void RemoveData(UIListViewCell cell) {
			RemoveData(cell.dataIndex);
		}

		/// <summary>
		/// 添加Cell预制
		/// </summary>
		public void AddCellPrefab(GameObject prefab) {
			UIListViewCell cell = prefab.GetComponent<UIListViewCell>();
			if (cell == null) {
				Debug.LogError("UIListCell。");
				return;
			}
			// A later prefab with the same identifier replaces the earlier one.
			m_CellPrefabs[cell.identifier] = prefab;
		}

		/// <summary>
		/// 设置数据
		/// </summary>
		public void SetData(int index, object data, string identifier = "") {
			if (m_Values.Count > index) {
				// With the same identifier the data is rebound in place, without a rebuild. A
				// different identifier needs another prefab, so the item is removed and inserted
				// again.
				if (m_Values[index].identifier == identifier) {
					m_Values[index].data = data;
					UIListViewCell cell = GetCell(index);
					if (cell != null && onInit != null) {
						onInit(this, cell, data);
					}
				} else {
					RemoveData(index);
					InsertData(index, data, identifier);
				}
			}
		}

		/// <summary>
		/// 刷新所有Cell
		/// </summary>
		public void Refresh() {
			if (onInit != null) {
				// Rebinds data to every created cell; cells not yet created get their data from
				// creatCell later.
				for (int count = m_Values.Count, i = 0; i < count; i++) {
					UIListViewCell cell = m_Values[i].cell;
					if (cell != null) {
						onInit(this, cell, GetData(cell.dataIndex));
					}
				}
			}
		}

		/// <summary>
		/// 首次创建可见的Cell
		/// </summary>
		private IEnumerator initFirstCreatCells(int beginIndex) {
			// Creates the cells of each line from beginIndex whose start lies before the view's
			// end, one cell per frame. m_MaxIndex counts the lines that were filled.
			m_MinIndex = m_MaxIndex = beginIndex;
			for (int i = m_MinIndex; i < m_ValueLines.Count; i++) {
				Line line = m_ValueLines[i];
				// Line offset relative to the viewport: horizontal content moves to negative x,
				// and vertical content moves to positive y.
				float linePos = line.positon[m_Axis] + (m_Movement == Movement.Horizontal ? m_Content.anchoredPosition[m_Axis] : -m_Content.anchoredPosition[m_Axis]);
				if (linePos < m_ViewRect.max[m_Axis]) {
					List<Value> values = line.values;
					for (int j = 0; j < values.Count; j++) {
						Value value = values[j];
						int dataIndex = line.startIndex + j;
						if (value.cell == null) {
							value.cell = creatCell(dataIndex);
						}
						value.cell.dataIndex = dataIndex;
						value.cell.SetPosition(value.positon.x, value.positon.y, m_Axis == 0);
						value.cell.listView = this;
						value.cell.gameObject.SetActive(true);
						// Waiting one frame per cell spreads the instantiation cost over several
						// frames.
						yield return new WaitForEndOfFrame();
					}
					m_MaxIndex++;
				}
			}
			m_MaxIndex--;

			checkProgresss();
			setOptimization();
			m_isFirstInitCellComplete = true;
			if (onFirstInited != null) {
				onFirstInited(this);
			}
		}

		/// <summary>
		/// Released with velocity left and no jump running.
		/// </summary>
		private bool IsManualScrollPress() {
			return m_LookAtDurTime == 0 && !m_Dragging && m_Velocity != Vector2.zero;
		}

		private bool IsManualScrollUp() {
			return m_Dragging && m_Inertia;
		}

		private bool IsJumpScroll() {
			return m_LookAtDurTime > 0;
		}

		/// <summary>
		/// 计算所有Cell的位置
		/// </summary>
		private void buildCellPostion() {
			// Lays out each line at the running scroll offset. Each item sits at the running cross
			// offset, so a line's height is its tallest item plus the spacing. The method also
			// derives the index limits and the content position. It needs at least one value,
			// because it reads m_ValueLines[0].
			int index = 0;
			int lastIndex = m_Values.Count - 1;
			Vector2 linePosition = Vector2.zero;
			Vector2 lineSize = Vector2.zero;
			Vector2 contentSize = Vector2.zero;

			m_ValueLines.Clear();
			m_MaxIndexMin = m_MinIndexMax = -1;

			while (index <= lastIndex) {
				lineSize[m_Axis] = 0;
				lineSize[m_OtherAxis] = 0;

				//计算当前行的数量和高度
				int count = 0;
				for (int i = 0; i < m_MaxPerLine; i++) {
					int dataIndex = index + i;
					if (dataIndex > lastIndex)
						break;
					count++;
					lineSize[m_Axis] = Mathf.Max(lineSize[m_Axis], m_Values[dataIndex].size[m_Axis]);
				}
				lineSize[m_Axis] += m_Spacing[m_Axis];

				Line line = new Line();
				line.positon[m_Axis] = linePosition[m_Axis];
				line.size[m_Axis] = 0;
				line.startIndex = index;
				for (int i = 0; i < m_MaxPerLine; i++) {
					int dataIndex = index + i;
					if (dataIndex > lastIndex)
						break;
					Value value = m_Values[dataIndex];
					// x is the cross-axis offset and y the scroll-axis offset for both movements;
					// SetPosition is told which axis scrolls.
					value.positon = new Vector2(lineSize[m_OtherAxis], linePosition[m_Axis]);
					if (value.cell != null) {
						value.cell.dataIndex = dataIndex;
						value.cell.SetPosition(value.positon.x, value.positon.y, m_Axis == 0);
					}
					line.values.Add(value);
					lineSize[m_OtherAxis] += m_Values[dataIndex].size[m_OtherAxis] + m_Spacing[m_OtherAxis];
					// Line size is the tallest item without the spacing, so the visibility checks
					// ignore the gaps.
					line.size[m_Axis] = Mathf.Max(line.size[m_Axis], value.size[m_Axis]);
				}

				// Overwritten on every line, so the last line decides: when the whole content fits
				// in the view, dragging is locked.
				m_ClampedLocking = line.positon[m_Axis] + line.size[m_Axis] <= m_ViewRect.max[m_Axis];
				if (m_MaxIndexMin == -1 && line.positon[m_Axis] > m_ViewRect.max[m_Axis]) {
					m_MaxIndexMin = m_ValueLines.Count - 1;
				}

				linePosition[m_Axis] += lineSize[m_Axis];
				m_ValueLines.Add(line);
				// The trailing spacing after the last line is not part of the content size.
				contentSize[m_Axis] = linePosition[m_Axis] - m_Spacing[m_Axis];
				contentSize[m_OtherAxis] = Mathf.Max(lineSize[m_OtherAxis], contentSize[m_OtherAxis]);
				index += count;
			}
			m_ContentRect.max = contentSize;

			//计算最小索引的最大值
			if (m_MaxIndexMin != -1) {
				// Scans back from the last line for the first line that starts more than a view
				// length before the last line's start; the line after it is the deepest allowed
				// top. Example: lines at 0, 150, 300, 450 and 600 with a view of 400 give 2.
				float lastPosition = -1;
				for (int i = m_ValueLines.Count - 1; i >= 0; i--) {
					if (m_MinIndexMax == -1) {
						Line line = m_ValueLines[i];
						for (int j = 0; j < line.values.Count; j++) {
							Value value = line.values[j];
							float position = m_Movement == Movement.Vertical ? value.positon[m_Axis] : value.positon[m_OtherAxis];
							if (lastPosition == -1) {
								lastPosition = position;
							}
							if (position + m_ViewRect.max[m_Axis] < lastPosition) {
								m_MinIndexMax = i + 1;
							}
						}
						if (m_MinIndexMax != -1) {
							break;
						}
					}
				}
			}

			Line firstLine = m_ValueLines[0];
			Line minLine = m_ValueLines[Mathf.Min(m_MinIndex, m_ValueLines.Count - 1)];
			Line lastLine = m_ValueLines[m_ValueLines.Count - 1];
			float contentEnd = lastLine.positon[m_Axis] + lastLine.size[m_Axis];
			// True when the content is longer than the view, but the content from the requested
			// first line to its end is shorter than the view.
			bool isAtEnd = contentEnd - firstLine.positon[m_Axis] > m_ListContent.sizeDelta[m_Axis] && contentEnd - minLine.positon[m_Axis] < m_ListContent.sizeDelta[m_Axis];

			if (m_MaxIndexMin == -1) {
				m_MaxIndexMin = m_ValueLines.Count - 1;
			}
			// All content fits, so the list always starts at the top.
			if (m_MinIndexMax == -1) {
				m_MinIndex = m_MinIndexMax = 0;
			}
			m_MinIndex = Mathf.Min(m_MinIndex, m_MinIndexMax);
			m_MaxIndex = Mathf.Max(m_MaxIndex, m_MaxIndexMin);

			if (m_ValueLines.Count > m_MinIndex) {
				Vector2 contentPosition = Vector2.zero;
				// Normally the first line goes to the top of the view. At the end, the content's
				// end is aligned with the view's end instead. Example: end 740, view 400, vertical
				// gives y 340.
				if (!isAtEnd) {
					Line startLine = m_ValueLines[m_MinIndex];
					contentPosition[m_Axis] = m_Movement == Movement.Vertical ? startLine.positon[m_Axis] : -startLine.positon[m_Axis];
				} else {
					contentPosition[m_Axis] = m_Movement == Movement.Vertical ? contentEnd - m_ListContent.sizeDelta[m_Axis] : -contentEnd + m_ListContent.sizeDelta[m_Axis];
				}
				m_Content.anchoredPosition = contentPosition;
				// Resetting the previous position stops the next move from seeing a false
				// direction.
				m_PrevPosition = contentPosition;
			}
		}

		/// <summary>
		/// 创建Cell
		/// </summary>
		private UIListViewCell creatCell(int dataIndex) {
			// Returns the existing cell, or instantiates the identifier's prefab under the content
			// and binds it through onInit.
			Value value = m_Values[dataIndex];
			if (value.cell == null) {
				string identifier = value.identifier;
				if (m_CellPrefabs.ContainsKey(identifier)) {
					GameObject go = SparkTools.AddChild(m_Content.gameObject, m_CellPrefabs[identifier]);
					value.cell = go.GetComponent<UIListViewCell>();
					value.cell.dataIndex = dataIndex;
				} else {
					Debug.LogError(string.Format("没有指定标识符 [{0}] 的ListCell。", identifier));
				}

				// Centre anchors and pivot, as SetPosition's offsets expect.
				value.cell.rectTransform.pivot = value.cell.rectTransform.anchorMax = value.cell.rectTransform.anchorMin = new Vector2(0.5f, 0.5f);

				if (onInit != null) {
					onInit(this, value.cell, value.data);
					// The cell is re-measured after binding, because onInit may change its
					// content; this only happens when onInit is set.
					value.cell.UpdateBounds(false);
				}
			}
			return value.cell;
		}

		/// <summary>
		/// Per-item record. cell stays null until the item's line first comes into view, and
		/// positon is rewritten by each rebuild.
		/// </summary>
		private class Value {
			public object data;
			public string identifier;
			public Vector2 size;
			public UIListViewCell cell;
			public Vector2 positon = Vector2.zero;
		}

		/// <summary>
		/// One row or column of items. positon and size hold the scroll-axis values at [m_Axis],
		/// and startIndex is the m_Values index of its first item.
		/// </summary>
		private class Line {
			public int startIndex;
			public Vector2 size;
			public List<Value> values = new List<Value>();
			public Vector2 positon = Vector2.zero;
		}
	}
}
