/*
 * A list-view cell component that caches its own bounds on Awake and, in Start, attaches a
 * UICellTrigger to every child Selectable, each pointing at this cell and its listView. During
 * play with the list view in optimization mode, Start also collects child rich texts and plain
 * texts so UpdateOptimization can switch them on or off. SetPosition places the cell from a
 * top-left layout offset using the cached bounds, so UpdateBounds(true) must run again after the
 * cell's content size changes.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SLua;

namespace Spark
{
    [RequireComponent(typeof(RectTransform))]
    [ExecuteInEditMode]
    [CustomLuaClass]
    public class UIListViewCell : UICellTrigger
    {
        [HideInInspector]
        [SerializeField]
        Bounds              m_Bounds = new Bounds();

        [SerializeField]
        /** cell唯一标志,非动态重复使用cell的情况下有效,如果cell会动态加载的话,不要指定唯一标志 */
        string              m_Identifier = string.Empty;

        UIRichText[]        richTexts;
        List<Text>          texts;

        /// <summary>
        /// Stays -1 until the list view assigns an index.
        /// </summary>
        int                 m_DataIndex = -1;       //数据索引

        //------------------------------------------------------------------------
        // 内部方法
        void Awake()
        {
            UpdateBounds(true);
        }

        void Start()
        {
            // Points the inherited trigger at this cell, so the root reports itself in the same
            // way as the children wired below.
            listCell = this;
            //监听子节点的点击事件
            Selectable[] selectables = GetComponentsInChildren<Selectable>(true);
            foreach (var selectable in selectables)
            {
                // Reuses an existing UICellTrigger when there is one, so running this again adds
                // no second trigger to the same object.
                SetCellTrigger(selectable.gameObject);
            }

            if (Application.isPlaying && listView.isOptimization)
            {
                // Without the includeInactive argument, these two searches only collect components
                // that are active at Start.
                richTexts = GetComponentsInChildren<UIRichText>();
                Text[] tmpTexts = GetComponentsInChildren<Text>();
                texts = new List<Text>();
                for (int i = 0; i < tmpTexts.Length; i++)
                {
                    // Skips texts whose direct parent is a UIRichText, so those are switched only
                    // through their rich text's own GameObject.
                    if (tmpTexts[i].transform.parent.GetComponent<UIRichText>() == null)
                    {
                        texts.Add(tmpTexts[i]);
                    }
                }
            }
        }
        //------------------------------------------------------------------------


        public int dataIndex
        {
            get { return m_DataIndex; }
            internal set
            {
                if (m_DataIndex != value)
                {
                    m_DataIndex = value;
                    // Renames the GameObject to the index, for example index 5 gives "5"; nothing
                    // changes when the same index is set again.
                    name = m_DataIndex.ToString();
                }
            }
        }

        public string identifier
        {
            get { return m_Identifier; }
        }

        //外观大小
        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public Vector2 size
        {
            get { return m_Bounds.size; }
        }

        public Vector2 center
        {
            get { return m_Bounds.center; }
        }

        public float width {
            get { return m_Bounds.size.x; }
        }


        public float height {
            get { return m_Bounds.size.y; }
        }

        //外观大小 end

        //------------------------------------------------------------------------
        /** 设置CellTrigger */
        public void SetCellTrigger(GameObject go)
        {
            UICellTrigger cellTrigger = go.GetComponent<UICellTrigger>();
            if (cellTrigger == null)
            {
                cellTrigger = go.AddComponent<UICellTrigger>();
            }
            cellTrigger.listView = listView;
            cellTrigger.listCell = this;
        }
        //------------------------------------------------------------------------
        public void UpdateOptimization(bool isOptimization)
        {
            // The lists stay null unless Start ran during play in optimization mode, so both null
            // checks are needed.
            if (listView.isOptimization)
            {
                if (richTexts != null)
                {
                    for (int i = 0; i < richTexts.Length; i++)
                    {
                        richTexts[i].gameObject.SetActive(isOptimization);
                    }
                }
                if (texts != null)
                {
                    for (int i = 0; i < texts.Count; i++)
                    {
                        texts[i].gameObject.SetActive(isOptimization);
                    }
                }
            }
        }
        //------------------------------------------------------------------------
        public void UpdateBounds(bool force)
        {
            if (force)
            {
                // With force false the cached bounds are kept unchanged.
                m_Bounds = RectTransformUtility.CalculateRelativeRectTransformBounds(transform);
            }
        }
        //------------------------------------------------------------------------
        public void SetPosition(float x, float y, bool swap = false)
        {
            Vector3 size = m_Bounds.size;
            Vector3 center = m_Bounds.center;
            if (swap)
            {
                // Swap exchanges the axes, so y sets the horizontal offset and x sets the vertical
                // one.
                transform.localPosition = new Vector3(y + size.x / 2 - center.x, -x - size.y / 2 - center.y);
            }
            else
            {
                // For example, x=10, y=20, size (100,50) and center (0,0) give (10+50, -20-25) =
                // (60,-45). Here x,y is a top-left offset with y growing downward, and subtracting
                // center offsets the pivot.
                transform.localPosition = new Vector3(x + size.x / 2 - center.x, -y - size.y / 2 - center.y);
            }
        }
    }
}
