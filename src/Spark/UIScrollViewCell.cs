/*
 * A page cell for UIScrollView. It measures its own bounds, which the view uses as the page size
 * and for placement, and it positions itself from a top-left offset. Start gives the view and this
 * cell to a UICellTrigger on each Selectable child, adding one where it is missing. Full-screen
 * cells stretch an optional image to the screen-fitted reference resolution before they are
 * measured.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Spark
{
    [RequireComponent(typeof(RectTransform))]
    [SLua.CustomLuaClass()]
    [ExecuteInEditMode]
    public class UIScrollViewCell : UICellTrigger
    {
        [SerializeField]
        private Image m_FullImage;
        [HideInInspector]
        [SerializeField]
        private Bounds m_Bounds = new Bounds();
        [SerializeField]
        private string m_Identifier = string.Empty;

        /// <summary>
        /// Stays -1 until the view creates this cell for an entry.
        /// </summary>
        private int m_DataIndex = -1;



        public string identifier
        {
            get
            {
                return m_Identifier;
            }
        }

        void Awake()
        {
            this.UpdateBounds(true);
        }

        void Start()
        {
            this.scrollCell = this;

            var triggers = this.GetComponentsInChildren<Selectable>(true);

            foreach (var item in triggers)
            {
                var trigger = item.gameObject.GetComponent<UICellTrigger>();
                if (trigger == null)
                    trigger = item.gameObject.AddComponent<UICellTrigger>();
                trigger.scrollView = this.scrollView;
                trigger.scrollCell = this;
            }
        }

        /// <summary>
        /// The setter also renames the GameObject to the index, e.g. "3"; buildPostion updates it
        /// whenever entries shift.
        /// </summary>
        public int dataIndex
        {
            get { return m_DataIndex; }
            internal set
            {
                if (m_DataIndex != value)
                {
                    m_DataIndex = value;
                    name = value.ToString(); 
                   
                }
            }
        }

        public RectTransform rectTransform
        {
            get { return this.transform as RectTransform; }
        }

        public enum SizeMode {
            Custom = 0,
            Once = 1,
            Update = 2
        }

        public Vector2 size
        {
            get
            {
                return m_Bounds.size;
            }
        }

        /// <summary>
        /// Setting width or height moves only the bounds' max and keeps min fixed; the
        /// RectTransform itself is not resized.
        /// </summary>
        public float width
        {
            get
            {
                return this.m_Bounds.size.x;
            }
            set
            {
                this.m_Bounds.max += new Vector3(value - this.m_Bounds.size.x, 0);
            }
        }

        public float height
        {
            get
            {
                return this.m_Bounds.size.y;
            }
            set
            {
                this.m_Bounds.max += new Vector3(0, value - this.m_Bounds.size.y);
            }
        }

        public enum State {
            Normal = 0,
            Dimmed = 1,
            Selected = 2,
            Disabled = 3
        }

      

        /// <summary>
        /// Set the given position for the cell by indicating the offset.
        /// </summary>
        /// <param name="x">The x coordinate (absolute value).</param>
        /// <param name="y">The y coordinate (absolute value).</param>
        public void SetPosition(float x, float y, bool swap = false)
        {

            // Turns a top-left offset into a centre position with y growing downward. Example: for
            // 750x1334 bounds, SetPosition(0, 1500, true) gives (1875, -667); swap lets horizontal
            // layouts pass their offset in y.
            Vector3 v = this.m_Bounds.size;

            if(swap) 
                this.transform.localPosition = new Vector3(y + v.x / 2f, -x - v.y / 2f);
            else
                this.transform.localPosition = new Vector3(x + v.x / 2f, -y - v.y / 2f);
        }

        public void UpdateBounds(bool force)
        {
            if (force)
            {
                // The image is resized first so the measured bounds include it.
                this.UpdateFullImage();
                m_Bounds = RectTransformUtility.CalculateRelativeRectTransformBounds(this.transform as RectTransform);
            }
        }

        void UpdateFullImage()
        {
            // Needs scrollView to be set; a cell measured before the view assigns it keeps its
            // image size.
            if (m_FullImage != null && this.scrollView!= null)
            {
                int width  = Screen.width;
                int height = Screen.height;

                int refWidth  = (int)this.scrollView.canvasScaler.referenceResolution.x;
                int refHeight = (int)this.scrollView.canvasScaler.referenceResolution.y;

                float refResolution = (float)refWidth / refHeight;
                float resolution = (float)width / height;

                

                // Uses the same aspect stretch as UIScrollView.AddCellPrefab, so the image matches
                // a full-screen view's page size.
                if (refResolution < resolution)
                {
                    refWidth = Mathf.FloorToInt(refHeight * resolution);
                }
                else if(refResolution >resolution)
                {
                    refHeight = Mathf.FloorToInt(refWidth / resolution);
                }





              
                if (m_FullImage.rectTransform != null)
                {
                    m_FullImage.rectTransform.sizeDelta = new Vector2(refWidth, refHeight);
                }

            }        
        }


       
    }
}
