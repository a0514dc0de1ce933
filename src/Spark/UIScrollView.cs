/*
 * Pages through a list of data entries one page at a time and creates a cell for an entry only
 * when it first scrolls into view. Cell prefabs are registered by identifier, and the first one
 * fixes the page size. Data edits only change m_Values, lock touch and set m_Dirty. The next
 * LateUpdate then lays out positions, anchors the content on the current entry, builds its cell
 * and raises onPageChange. Dragging moves a hidden content child and creates neighbouring cells on
 * the way; OnEndDrag picks the target page, and LateUpdate springs or coasts the content there.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Spark
{
    [RequireComponent(typeof(RectTransform))]
    [SLua.CustomLuaClass()]
    public class UIScrollView : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler,IInitializePotentialDragHandler
    {
        /// <summary>
        /// Scroll direction. Awake reads it once to set m_Axis, while the drag and clamp code also
        /// branch on it directly.
        /// </summary>
        public enum Movement
        {
            Vertical,
            Horizontal

        }

        /// <summary>
        /// onInit fires once per cell, right after the cell is created, placed and activated, and
        /// receives the entry's data.
        /// </summary>
        public delegate void OnInit(UIScrollView scrollView,UIScrollViewCell cell, object data);
        public OnInit onInit;
        public delegate void OnTouchEvent(UIScrollView scrollView, UIScrollViewCell cell, GameObject target);
        public OnTouchEvent onClick;
        public OnTouchEvent onPress;
        public OnTouchEvent onLongPress;

        public delegate void OnSelectEvent(UIScrollView scrollView, int dataIndex);

        public OnSelectEvent onSelected;
        public OnSelectEvent onDeselected;
        public delegate void OnSelectionChanged(UIScrollView scrollView);
        public OnSelectionChanged onSelectionChanged;



        /// <summary>
        /// Receives the cell at pageIndex, which is null if that entry has no cell yet.
        /// </summary>
        public delegate void OnPageChange(UIScrollView scrollView, UIScrollViewCell cell);
        public OnPageChange onPageChange;


        [SerializeField]
        private Movement m_Movement = Movement.Vertical;


        /// <summary>
        /// When set, the page size is the reference resolution stretched to the screen's aspect
        /// instead of the first prefab's bounds, and each new cell is re-measured before placement.
        /// </summary>
        [SerializeField]
        private bool m_IsFulScreen = false;

        /// <summary>
        /// When set, drag and coast positions are limited to the range from the first page to the
        /// last, taken from m_ContentMaxRect.
        /// </summary>
        [SerializeField]
        private bool m_IsClamped = false;
     

        /// <summary>
        /// One entry per data item: its data, the prefab identifier for its cell, the cell once
        /// created (null until then), and its layout offset. buildPostion stores the offset in the
        /// y component for both axes, so horizontal code reads it through m_OtherAxis.
        /// </summary>
        class  Value{
            public object data ;
            
            public string identifier;
            public UIScrollViewCell cell;
            public Vector2 positon = Vector2.zero;
        }

        private int m_Axis = 0;
        private int m_OtherAxis = 0;


        /// <summary>
        /// m_ViewRect spans this view's own size from the origin. m_ContentRect spans the page
        /// being settled on and is the target for CalculateOffset. m_ContentMaxRect holds the clamp
        /// range. m_ScrollRect grows by one page each time MoveContentToPosition steps to a
        /// neighbour.
        /// </summary>
        private Rect m_ViewRect = new Rect();
        private Rect m_ContentRect = new Rect();
        private Rect m_ContentMaxRect = new Rect();
        private Rect m_ScrollRect = new Rect();


        /// <summary>
        /// Content position before the last change made by SetContentPosition; it gives the drag
        /// direction in MoveContentToPosition and the velocity in LateUpdate.
        /// </summary>
        private Vector2 m_PrevPosition = Vector2.zero;
        private Vector2 m_Velocity = Vector2.zero;

        private RectTransform m_Content;

        private CanvasScaler m_canvasScale;

        /// <summary>
        /// Set by every data edit except RemoveAll, and cleared only by the LateUpdate rebuild;
        /// while it is set, beginning, moving and ending a drag is skipped.
        /// </summary>
        private bool m_TouchLocking;

        private RectTransform rectTransform;



        Dictionary<string, GameObject> m_CellPrefabs = new Dictionary<string, GameObject>();
        List<Value> m_Values = new List<Value>();




        bool m_Inertia = true;

        float m_Elasticity = 0.1f;

        /// <summary>
        /// At 60 fps, a rate of 0.135 per second scales velocity by about 0.967 each frame.
        /// m_Elasticity is the SmoothDamp time used to spring onto a page.
        /// </summary>
        float m_DecelerationRate = 0.135f; // Per second

        bool m_Dragging = false;

        Vector2 m_PointerStartLocalCursor = Vector2.zero;

        Vector2 m_ContentStartPosition = Vector2.zero;

        /// <summary>
        /// mCurrentIndex is the entry MoveContentToPosition measures from and steps during a drag;
        /// pageIndex is the page chosen at drag end. OnEndDrag and each rebuild set them equal.
        /// </summary>
        int mCurrentIndex = 0;

        public int pageIndex = 0;

        /// <summary>
        /// Found on first use among this object's parents and then cached.
        /// </summary>
        public CanvasScaler canvasScaler
        {
            get
            {
                if (m_canvasScale == null)
                {
                    m_canvasScale = GetComponentInParent<CanvasScaler>();
                }
                return m_canvasScale;
            }
        }

        public int dataCount
        {
            get { return m_Values.Count; }
        }

        protected override void Awake()
        {

            base.Awake();
            // m_Axis indexes Vector2 components along the scroll direction: 0 (x) for Horizontal,
            // 1 (y) for Vertical; m_OtherAxis is always the other component.
            m_Axis = m_Movement == Movement.Horizontal ? 0 : 1;
            m_OtherAxis = (m_Axis + 1) % 2;
            rectTransform = transform as RectTransform;
            // Both rects start empty; buildPostion sets their real extents on the first rebuild.
            m_ScrollRect = m_ContentRect = new Rect(0, 0, 0, 0);
         
            // Every cell is parented under this object, so changing its anchoredPosition scrolls
            // all pages at once. The top-left anchor makes positions relative to the view's
            // top-left corner, which matches the downward-negative y of
            // UIScrollViewCell.SetPosition.
            m_Content = this.gameObject.AddChild<RectTransform>();
            m_Content.name = "_Content";
            m_Content.sizeDelta = Vector2.zero;
            m_Content.anchorMin = m_Content.anchorMax = new Vector2(0, 1);
          
            m_Content.gameObject.hideFlags = HideFlags.HideInHierarchy;
          

            // ScrollRect requires that there is a Mask component or RectMask2D on the parent.
            if (rectTransform.GetComponent<Mask>() == null)
            {
                var mask = rectTransform.gameObject.AddComponent<Mask>();
                mask.showMaskGraphic = true;
            }
        }

        /// <summary>
        /// Holds the pending long-press schedule: first the timeout, then the repeating interval
        /// that replaces it, so each Scheduler.Remove call targets whichever stage is current.
        /// </summary>
        int m_LongPressHandle = 0;

        public void OnInitializePotentialDrag(PointerEventData eventData)
        {
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            // Starting a drag cancels any pending long press, even when the drag itself is then
            // ignored.
            Scheduler.Remove(ref m_LongPressHandle);
            if (m_TouchLocking || m_Values.Count <= 0)
            {
                return;
            }
            m_Dragging = true;
            // The drag is applied as an absolute offset from where the content and pointer were at
            // the start, so errors from each event's delta don't accumulate.
            m_ContentStartPosition = m_Content.anchoredPosition;
            m_PointerStartLocalCursor = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)this.transform, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
        }

     

        public void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || m_TouchLocking || m_Values.Count <= 0)
            {
                return;
            }
            // Pointer moves outside the view's rectangle are ignored, and the content stays where
            // the last move inside put it.
            if (!RectTransformUtility.RectangleContainsScreenPoint((RectTransform)this.transform, eventData.position, eventData.pressEventCamera))
            {
                return;
            }
                
            Vector2 localCursor;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(this.transform as RectTransform, eventData.position, eventData.pressEventCamera, out localCursor))
            {
               

                return;
            }

           
            // Example: the content starts at y=2000 and the pointer has moved 120 up in local
            // space, so the target is y=2120.
            var pointerDelta = localCursor - m_PointerStartLocalCursor;
            Vector2 position = m_ContentStartPosition + pointerDelta;

            // Later pages sit at negative x for horizontal content and positive y for vertical
            // content, so the allowed ranges are [-max, 0] and [0, max]. With 4 pages 1000 high,
            // vertical positions are limited to [0, 3000].
            if (m_IsClamped)
            {
                if (m_Movement == Movement.Horizontal)
                {
                    if (position[m_Axis] > 0)
                        position[m_Axis] = 0;
                    if (position[m_Axis] < -m_ContentMaxRect.max[m_Axis])
                        position[m_Axis] = -m_ContentMaxRect.max[m_Axis];
                }
                else if (m_Movement == Movement.Vertical)
                {
                    if (position[m_Axis] < 0)
                        position[m_Axis] = 0;
                    if (position[m_Axis] > m_ContentMaxRect.max[m_Axis])
                        position[m_Axis] = m_ContentMaxRect.max[m_Axis];
                }
            }
            // Cells are created for the new position before it is applied, because
            // MoveContentToPosition reads m_PrevPosition, which SetContentPosition then
            // overwrites.
            MoveContentToPosition(position);
            SetContentPosition(position);
        }

        /// <summary>
        /// Chooses the page to settle on and shifts m_ContentRect by one page to match. It doesn't
        /// move the content; LateUpdate springs it there, driven by the velocity gathered during
        /// the drag.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            if (m_TouchLocking || m_Values.Count <= 0)
            {
                return;
            }
            m_Dragging = false;
            Vector2 max = m_ContentRect.max;
            Vector2 min = m_ContentRect.min;

            // A drag counts only if it exceeds one fifteenth of a page along the axis: for
            // 750-wide pages that is floor(750/15)=50 units.
            int offset = Mathf.FloorToInt(mCellOffest[m_Axis] / 15);
            bool left = m_Content.anchoredPosition[m_Axis] > m_ContentStartPosition[m_Axis] + offset;
            bool right = m_Content.anchoredPosition[m_Axis] < m_ContentStartPosition[m_Axis] - offset;
            // Content that moved toward positive x (horizontal) or negative y (vertical) lowers
            // pageIndex; movement the other way raises it, kept within 0 and Count-1.
            bool isToPrev = m_Movement == Movement.Horizontal ? right : left;
            bool isToNext = m_Movement == Movement.Horizontal ? left : right;
            if (isToNext && pageIndex > 0)
            {
                min[m_Axis] -= mCellOffest[m_Axis];
                max[m_Axis] -= mCellOffest[m_Axis];
                pageIndex = Mathf.Max(pageIndex - 1, 0);
            }
            else if (isToPrev && pageIndex <= m_Values.Count - 2)
            {
                // The check pageIndex <= Count-2 guarantees a following entry; without one, the
                // rect stays put and the spring returns to the current page.
                min[m_Axis] += mCellOffest[m_Axis];
                max[m_Axis] += mCellOffest[m_Axis];
                pageIndex = Mathf.Min(pageIndex + 1, m_Values.Count - 1);
            }
            // Raised at the end of each accepted drag, even when the page didn't change.
            if (onPageChange != null)
            {
                onPageChange(this, GetCell(pageIndex));
            }
            // Resyncs mCurrentIndex, which MoveContentToPosition may have stepped past the chosen
            // page during the drag.
            mCurrentIndex = pageIndex;

            m_ContentRect.min = min;
            m_ContentRect.max = max;


        }


   

        /// <summary>
        /// These pass a null cell, so no callback fires; the press variants only cancel a pending
        /// long press.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData) {
            Debug.Log("OnPointerClick");
            HandleClick(null, this.gameObject);
        }

        public void OnPointerDown(PointerEventData eventData) {
            Debug.Log("OnPointerDown");
            HandlePress(true, null, this.gameObject);
        }

        public void OnPointerUp(PointerEventData eventData) {
            Debug.Log("OnPointerUp");
            HandlePress(false, null, this.gameObject);
        }

       

        /// <summary>
        /// Fires only for a real cell; a null cell is dropped without any call.
        /// </summary>
        public void HandleClick(UIScrollViewCell cell, GameObject target)
        {
           
             if (onClick != null && cell != null) {
                 onClick(this, cell, target);
                    }          
        }

        /// <summary>
        /// Every press or release first cancels the pending long press. A press on a cell fires
        /// onPress, then after m_LongPressTimeout it fires onLongPress every m_LongPressInterval
        /// until the next release, press or drag start.
        /// </summary>
        public void HandlePress(bool pressed, UIScrollViewCell cell, GameObject target) {
            Scheduler.Remove(ref m_LongPressHandle);
            if (pressed && cell != null) {
                if (onPress != null) {
                    onPress(this, cell, target);
                }
                if (onLongPress != null) {
                    m_LongPressHandle = Scheduler.Timeout(() => {
                        this.m_LongPressHandle = Scheduler.Interval(() => {
                            onLongPress(this, cell, target);
                        }, m_LongPressInterval);
                    }, m_LongPressTimeout);
                }
            }
           

        }



       


        /// <summary>
        /// Returns null for an index out of range and also for an entry whose data is null, so null
        /// alone doesn't mean the index was out of range.
        /// </summary>
        public object GetData(int index)
        {
            if(index >=0 && index < m_Values.Count)
                    return m_Values[index].data;
             return null;
        }

        /// <summary>
        /// cell must be non-null; buildPostion keeps its dataIndex current.
        /// </summary>
        public object GetData(UIScrollViewCell cell)
        {
              return GetData(cell.dataIndex);
        }
      

        /// <summary>
        /// Returns null for an index out of range or for an entry whose cell hasn't been created
        /// yet.
        /// </summary>
        public UIScrollViewCell GetCell(int index)
        {
            UIScrollViewCell cell = null;
             if(index >= 0 && m_Values.Count>index)
             {
               
                 cell = m_Values[index].cell;

             }
             return cell;
        }

        public UIScrollViewCell GetCell(object data)
        {
            int index = GetIndex(data);

            if (index < 0)
                    return null;

            return GetCell(index);
        }

        /// <summary>
        /// Linear search using object ==, which compares references; the first match wins and -1
        /// means none. A boxed value never matches a separate box of the same value.
        /// </summary>
        public int GetIndex(object data)
        {
            for (int i = 0, imax = m_Values.Count; i < imax; i++)
            {
                var c = m_Values[i];

                if (c.data == data)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the cell's stored dataIndex without searching; a cell this view never created
        /// still holds -1.
        /// </summary>
        public int GetIndex(UIScrollViewCell cell)
        {
  
            return cell.dataIndex;
        }





        /// <summary>
        /// Delay before long-press repeats begin and the period between repeats, passed to
        /// Scheduler in its own units.
        /// </summary>
        [SerializeField]
        private int m_LongPressTimeout = 500;

        [SerializeField]
        private int m_LongPressInterval = 200;



        /// <summary>
        /// Steps mCurrentIndex by at most one entry per call once the neighbouring page starts
        /// entering the view, and creates that page's cell if needed. It needs at least one entry;
        /// both callers check m_Values.Count first.
        /// </summary>
        private void MoveContentToPosition(Vector2 position)
        {


           

            Vector2 min = m_ScrollRect.min;
            Vector2 max = m_ScrollRect.max;


            Vector2 cellsizeDelta = Vector2.zero;
            cellsizeDelta[m_Axis] = mCellOffest[m_Axis];
            Value v = m_Values[mCurrentIndex];
            UIScrollViewCell cell = null;
            float offset;

            bool nextPage;
            bool prevPage;

        
            if (m_Movement == Movement.Vertical)
            {
                // offset is how far the current entry's start lies past the view's start at the
                // new position. Example with 1000-high pages at entry 2: position 2050 gives
                // offset 2000-2050=-50.
                offset = Mathf.Abs(v.positon[m_Axis]) - Mathf.Abs(position[m_Axis]);
              
                nextPage = position[m_Axis] > m_PrevPosition[m_Axis];
               
                prevPage = position[m_Axis] < m_PrevPosition[m_Axis];
            }
            else
            {
                // Horizontal entries keep their offset in positon.y, hence m_OtherAxis; content x
                // is negative for later pages, hence the absolute values.
                offset = Mathf.Abs(v.positon[m_OtherAxis]) - Mathf.Abs(position[m_Axis]);
                              
                nextPage = position[m_Axis] < m_PrevPosition[m_Axis];
               
                prevPage = position[m_Axis] > m_PrevPosition[m_Axis];
            }
            
         

                  

            // current is where the current page's end falls in the view. Continuing the example,
            // -50+1000=950 lies inside the 1000-high view, so the next page is showing.
            float current = offset + mCellOffest[m_Axis];

            if (nextPage)
            {
                    if (current < m_ViewRect.max[m_Axis])
                    {
                        mCurrentIndex = Mathf.Min(mCurrentIndex + 1, m_Values.Count - 1);


                        v = m_Values[mCurrentIndex];

                        cell = v.cell;

                    if (cell == null)
                    {
                        cell =  creatCell(mCurrentIndex);
                    }
                        max[m_Axis] += mCellOffest[m_Axis];

                        m_ScrollRect.max = max;


                    }
                

                   
            }
            else if (prevPage)
            {

                 
                    // A positive offset means a gap before the current page, so the previous page
                    // is showing.
                    if (offset > m_ViewRect.min[m_Axis])
                    {
                        mCurrentIndex = Mathf.Max(mCurrentIndex - 1, 0);
                        v = m_Values[mCurrentIndex];
                        cell = v.cell;

                    if (cell == null)
                    {
                        cell =  creatCell(mCurrentIndex);
                    }
                        min[m_Axis] -= mCellOffest[m_Axis];

                        m_ScrollRect.min = min;


                    }

               

            }

        }
       

        /// <summary>
        /// Keeps the off-axis coordinate unchanged and records the old position only when the
        /// content actually moves.
        /// </summary>
        private void SetContentPosition(Vector2 position)
        {

            if (m_Movement == Movement.Horizontal)
                position.y = m_Content.anchoredPosition.y;
            else
                position.x = m_Content.anchoredPosition.x;

            if (position != m_Content.anchoredPosition)
            {
                m_PrevPosition = m_Content.anchoredPosition;
                m_Content.anchoredPosition = position;
            }
        }

        /// <summary>
        /// Returns how far the content must move along the axis to line m_ContentRect up with the
        /// view, or 0 when they are aligned. Horizontal example with 750-wide pages, settling on
        /// page 2 (rect min 1500): position -1400 puts min at 100 and gives -100, so the spring
        /// aims for -1500.
        /// </summary>
        private float CalculateOffset(Vector2 position)
        {
            float offset = 0;
            Vector2 min = m_ContentRect.min;
            Vector2 max = m_ContentRect.max;
            if (m_Movement == Movement.Horizontal)
            {
                min.x += position.x;
                max.x += position.x;
                if (min.x > m_ViewRect.min.x)
                {
                    offset = (m_ViewRect.min.x - min.x);
                }
                else if (max.x < m_ViewRect.max.x)
                {
                    if (m_ContentRect.size.x < m_ViewRect.size.x)
                        offset = (m_ViewRect.min.x - min.x);
                    else
                        offset = (m_ViewRect.max.x - max.x);
                }
            }
            else
            {
                // Vertical pages run downward while the position grows upward, so the position is
                // subtracted and the result's sign flips to match.
                min.y -= position.y;
                max.y -= position.y;
                if (min.y > m_ViewRect.min.y)
                {
                    offset = (min.y - m_ViewRect.min.y);
                }
                else if (max.y < m_ViewRect.max.y)
                {
                    // Content shorter than the view is aligned at its start instead of its end.
                    if (m_ContentRect.size.y < m_ViewRect.size.y)
                        offset = (min.y - m_ViewRect.min.y);
                    else
                        offset = (max.y - m_ViewRect.max.y);
                }
            }
            return offset;
        }

        /// <summary>
        /// Runs any pending rebuild before motion, so the physics works on the new layout; then it
        /// springs, coasts or measures drag velocity.
        /// </summary>
        void LateUpdate() {

            float deltaTime = Time.unscaledDeltaTime;
         


            if (m_Dirty)
            {
                m_Dirty = false;
                // With no entries this leaves mCurrentIndex and pageIndex at -1 (Min(-1, 0)),
                // which both initScrollCell and the onPageChange check skip.
                mCurrentIndex = Mathf.Max(0, mCurrentIndex);
                mCurrentIndex = Mathf.Min(m_Values.Count - 1, mCurrentIndex);

                pageIndex = mCurrentIndex;
                buildPostion();
                
                initScrollCell();
                // Touch unlocks only here, once the layout matching the edited data is in place.
                m_TouchLocking = false;

                if (onPageChange != null && pageIndex >= 0)
                {
                    onPageChange(this, GetCell(pageIndex));
                }
            }
            if (m_Values.Count <= 0)
            {
                return;
            }
            // Apply spring physics if movement is elastic and content has an offset from the view.
            if (!m_Dragging && m_Velocity != Vector2.zero)
            {

                Vector2 position = m_Content.anchoredPosition;



              
                float offset = CalculateOffset(position);
                 
                if (offset != 0)
                {
                    float v = m_Velocity[m_Axis];
                    // SmoothDamp carries its velocity in m_Velocity across frames, so the spring
                    // continues smoothly from the drag's speed.
                    position[m_Axis] = Mathf.SmoothDamp(m_Content.anchoredPosition[m_Axis], m_Content.anchoredPosition[m_Axis] + offset, ref v, m_Elasticity, Mathf.Infinity, deltaTime);
                    m_Velocity[m_Axis] = v;
                    
                }
                else if (m_Inertia)
                {
           

                    m_Velocity[m_Axis] *= Mathf.Pow(m_DecelerationRate, deltaTime);
                    // Speeds below 1 unit per second snap to zero, which ends settling.
                    if (Mathf.Abs(m_Velocity[m_Axis]) < 1)
                        m_Velocity[m_Axis] = 0;
                    position[m_Axis] += m_Velocity[m_Axis] * deltaTime;
                }
                else
                {
                    m_Velocity[m_Axis] = 0;
                }

				if (m_Velocity != Vector2.zero)
                {

                    if (m_IsClamped)
                    {
                        if (m_Movement == Movement.Horizontal)
                        {
                            if (position[m_Axis] > 0)
                                position[m_Axis] = 0;
                            if (position[m_Axis] < -m_ContentMaxRect.max[m_Axis])
                                position[m_Axis] = -m_ContentMaxRect.max[m_Axis];
                        }
                        else if (m_Movement == Movement.Vertical)
                        {
                            if (position[m_Axis] < 0)
                                position[m_Axis] = 0;
                            if (position[m_Axis] > m_ContentMaxRect.max[m_Axis])
                                position[m_Axis] = m_ContentMaxRect.max[m_Axis];
                        }
                    }
                    MoveContentToPosition(position);
                    SetContentPosition(position);

                }
            }


            // Drag velocity is the last content change divided by the frame time, smoothed with a
            // weight of about 0.17 at 60 fps. Settling above runs only while this is non-zero, so
            // it is what carries a released drag into the spring.
            if (m_Dragging && m_Inertia)
            {
                Vector3 newVelocity = (m_Content.anchoredPosition - m_PrevPosition) / deltaTime;
                m_Velocity = Vector3.Lerp(m_Velocity, newVelocity, deltaTime * 10);
            }
        }


        /// <summary>
        /// Appends an entry without building its cell; layout and cell creation wait for the next
        /// LateUpdate. identifier must name a prefab already registered through AddCellPrefab by
        /// the time the cell is created, or the dictionary lookup in creatCell throws.
        /// </summary>
        public void AddData(object data,string identifier= "")
        {
           
            setLockTouch();

                m_Values.Add(new Value()
                {
                    data = data,
                    identifier = identifier
                });

                m_Dirty = true;
        }

        /// <summary>
        /// Destroys the entry's cell if one exists. An index at or past Count is ignored, and the
        /// remaining cells are renumbered on rebuild.
        /// </summary>
        public void RemoveData(int index)
        {
            if (m_Values.Count > index)
            {
                setLockTouch();

                if (m_Values[index].cell != null)
                {
                    Destroy(m_Values[index].cell.gameObject);
                }

                m_Values.RemoveAt(index);
                // The shown page keeps its entry when an earlier one goes.
                if (index < mCurrentIndex)
                    mCurrentIndex -= 1;

                m_Dirty = true;
            }

        }



        /// <summary>
        /// Inserts only before an existing entry (index &lt; Count); appending goes through
        /// AddData. The inserted entry becomes the one shown after the rebuild.
        /// </summary>
        public void InsertData(int index, object data, string identifier= "")
        {

            if (m_Values.Count > index)
            {
                setLockTouch();

                mCurrentIndex = index;

                m_Values.Insert(index, new Value()
                {
                    data = data,
                    identifier =  identifier
                });

                m_Dirty = true;
            }
        }


      
        /// <summary>
        /// Jumps straight to an entry without animation; the index isn't checked here, but the
        /// rebuild clamps it to 0..Count-1.
        /// </summary>
        public void LookAt(int index)
        {
            if (index != mCurrentIndex)
            {
                setLockTouch();

                mCurrentIndex = pageIndex = index;

                m_Dirty = true;
            }
        }

        public void RemoveData(UIScrollViewCell cell)
        {
            this.RemoveData(cell.dataIndex);

        }

        /// <summary>
        /// Doesn't lock touch; the empty-list checks in the drag handlers stop input until new data
        /// arrives.
        /// </summary>
        public void RemoveAll()
        {
            for (int i = 0; i < m_Values.Count; i++)
            {

                if (m_Values[i].cell != null)
                {
                    Destroy(m_Values[i].cell.gameObject);
                }
               
            }
            m_Values.Clear();
            m_Dirty = true;

        }




        /// <summary>
        /// Also ends any drag in progress and drops its momentum, so no old motion survives the
        /// relayout.
        /// </summary>
        void setLockTouch()
        {
            m_TouchLocking = true;
            m_Velocity = Vector2.zero;
            m_Dragging = false;
        }



        /// <summary>
        /// Makes sure the shown entry has a cell; MoveContentToPosition creates the neighbours
        /// later as they come into view.
        /// </summary>
        void initScrollCell()
        {
            if (mCurrentIndex >= 0)
            {
                UIScrollViewCell cell = m_Values[mCurrentIndex].cell;
                if (cell == null)
                {
                    creatCell(mCurrentIndex);
                }
                
            }
        }
      
        /// <summary>
        /// Prefabs are keyed by their cell's identifier, so registering the same identifier again
        /// replaces the earlier prefab. Only the first registration sets mCellOffest, so prefabs of
        /// other sizes still get the same spacing.
        /// </summary>
        public void AddCellPrefab(GameObject prefab)
        {
            UIScrollViewCell cell = prefab.GetComponent<UIScrollViewCell>();

            if (cell == null)
            {
                Debug.LogError("UIScrollCell。");
                return;
            }

            if (m_CellPrefabs.Count == 0)
            {

                if (m_IsFulScreen == true)
                {

                    int width = Screen.width;
                    int height = Screen.height;

                    int refWidth  = (int)canvasScaler.referenceResolution.x;
                    int refHeight = (int)canvasScaler.referenceResolution.y;

                    float refResolution = (float)refWidth / refHeight;
                    float resolution = (float)width / height;



                    // Stretches the reference resolution to the screen's aspect. Example:
                    // reference 1000x2000 on a 1200x2000 screen (0.5 < 0.6) gives width
                    // floor(2000*0.6)=1200; on an 800x2000 screen (0.4) it gives height
                    // floor(1000/0.4)=2500.
                    if (refResolution < resolution)
                    {
                        refWidth = Mathf.FloorToInt(refHeight * resolution);
                    }
                    else if (refResolution > resolution)
                    {
                        refHeight = Mathf.FloorToInt(refWidth / resolution);
                    }


                    mCellOffest = new Vector2(refWidth, refHeight);
                }
                else
                {
                    mCellOffest = cell.size;
                }

            }

            m_CellPrefabs[cell.identifier] = prefab;

        }


      
       
        /// <summary>
        /// Page size, whose axis component is the spacing between entries. It stays zero until the
        /// first AddCellPrefab, and until then every entry is laid out at 0.
        /// </summary>
        Vector2 mCellOffest = Vector2.zero;
      

        /// <summary>
        /// Places entry i at i times the page size along the axis, renumbers existing cells,
        /// anchors the content on mCurrentIndex and sets the rects to that page. Example: 4 entries
        /// 1000 high with current entry 2 give content y 2000, m_ContentRect y 2000..3000 and a
        /// clamp max of 3000.
        /// </summary>
        void buildPostion()
        {
            Value v = null;
            UIScrollViewCell cell = null;
           

            Vector2 maxPosition = Vector2.zero;
            Vector2 minPosition = Vector2.zero;
          

            for (int i = 0; i < m_Values.Count; i++)
            {
                v = m_Values[i];

                v.positon = new Vector2(0, i * mCellOffest[m_Axis]);
             

                cell = v.cell;
             
                if (cell != null)
                {
                    cell.dataIndex = i;
                    cell.SetPosition(v.positon.x, v.positon.y, m_Axis == 0);
                }
                maxPosition[m_Axis] += mCellOffest[m_Axis];

                if (mCurrentIndex == i)
                {
                    Vector2 anpos = Vector2.zero;
                    // Horizontal pages lie to the right, so the content moves to negative x to
                    // reach them.
                    anpos[m_Axis] = m_Movement == Movement.Vertical ? v.positon[m_Axis] : -v.positon[m_OtherAxis];

                    m_Content.anchoredPosition = anpos;

                    m_PrevPosition = anpos;
                    minPosition[m_Axis] = maxPosition[m_Axis] - mCellOffest[m_Axis];

                    m_ContentRect.max = maxPosition;
                    m_ContentRect.min = minPosition;

                    m_ScrollRect.max = maxPosition;

                }



            }
            // The view itself is resized to one page, and m_ViewRect is then read from that new
            // size.
            rectTransform.sizeDelta = mCellOffest;
            maxPosition[m_Axis] = mCellOffest[m_Axis] * Mathf.Max(0, m_Values.Count - 1);
            m_ContentMaxRect = new Rect();
            m_ContentMaxRect.min = minPosition;
            m_ContentMaxRect.max = maxPosition;
            m_ViewRect = new Rect() { 
                min = Vector2.zero, 
                max = rectTransform.rect.size
            };
                

        }


      
        /// <summary>
        /// Builds an entry's cell at most once; later calls return the existing cell. The cell is
        /// centre-anchored, measured if full screen, placed and activated, and only then passed to
        /// onInit.
        /// </summary>
        UIScrollViewCell creatCell(int dataIndex)
        {
            Value v = m_Values[dataIndex];
            if (v.cell == null)
            {

                GameObject go = m_Content.gameObject.AddChild(m_CellPrefabs[v.identifier]);

                v.cell = go.GetComponent<UIScrollViewCell>();

                v.cell.scrollView = this;

                // The centre anchor and pivot are what the half-size offsets in SetPosition
                // assume.
                v.cell.rectTransform.pivot = v.cell.rectTransform.anchorMax = v.cell.rectTransform.anchorMin = new Vector2(0.5f, 0.5f);
                v.cell.dataIndex = dataIndex;
          

                if (m_IsFulScreen == true)
                {
                   
                        // Full-screen cells are re-measured once scrollView is assigned, because
                        // sizing their full image needs the view's canvas scaler.
                        v.cell.UpdateBounds(true);
                    
                }

                v.cell.SetPosition(v.positon.x, v.positon.y, m_Axis == 0 ) ;

                go.SetActive(true);
                if (onInit != null)
                {
                    onInit(this, v.cell, v.data);
                    v.cell.UpdateBounds(false);
                }
            }
            return v.cell;
        }

#region 记录数据

        private bool m_Dirty;

#endregion



       

        [SerializeField]
        List<UIScrollViewCell> m_CellTemplates = new List<UIScrollViewCell>();

    }

  
}
