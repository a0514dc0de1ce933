/*
 * Applies order either to a Canvas, added if missing, when isUI is set, or to every child Renderer
 * otherwise. Start applies it once, and SetSortingOrder changes it later.
 */
using UnityEngine;

//设置画布或渲染器的排序层级
public class UIDepth : MonoBehaviour {
	public int order = 0;
    Canvas canvas;
    Renderer[] renders;

    public bool isUI = true;
	
	// Use this for initialization
	void Start () {
        if (isUI)
        {
            canvas = this.GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = this.gameObject.AddComponent<Canvas>();
            }
            // Without overrideSorting, a nested canvas would take its parent's order and ignore
            // sortingOrder.
            canvas.overrideSorting = true;
            canvas.sortingOrder = order;
        }
        else
        {
            // The renderers are captured once, so children added later are not re-sorted.
            renders = this.GetComponentsInChildren<Renderer>();

            foreach (var item in renders)
            {
                item.sortingOrder = order;
            }
        }
		
	}

    public void SetSortingOrder(int sortingOrder) 
    {
        order = sortingOrder; 
        if (isUI)
        {
            canvas = this.GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = this.gameObject.AddComponent<Canvas>();
            }
            canvas.overrideSorting = true;
            canvas.sortingOrder = order;
        }
        else 
        {
            // The array is fetched here only when Start has not run yet; otherwise the cached one
            // is reused.
            if (renders == null)
            {
                renders = this.GetComponentsInChildren<Renderer>();
            }
            foreach (var item in renders)
            {
                item.sortingOrder = order;
            }
        }


    }
}
