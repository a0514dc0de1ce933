/*
 * Scene-graph helpers: Attach reparents a transform with identity local position, scale and
 * rotation, and FindChild searches a hierarchy by object name, with FindChildComponent fetching a
 * component from the match.
 */
using UnityEngine;

public class ComponentTool
{
    public static readonly ComponentTool Instance = new ComponentTool();

    ComponentTool() {}

    public static void Attach(Transform root, Transform child)
    {
        child.transform.parent = root;
        child.localPosition    = new Vector3(0, 0, 0);
        child.localScale       = new Vector3(1, 1, 1);
        child.localEulerAngles = new Vector3(0, 0, 0);
    }

    public static T FindChildComponent<T>(string objName, GameObject fromParent) where T : Component
    {
        var obj = FindChild(objName, fromParent);
        if (null != obj)
        {
            return obj.GetComponent<T>();
        }
        // Null both when no object matches and when the match has no T.
        return null;
    }

    public static GameObject FindChild(string objName, GameObject fromParent)
    {
        if (null == fromParent)
        {
            return null;
        }

        Transform trans = FindChild(fromParent.transform, objName);
        if (null != trans)
        {
            return trans.gameObject;
        }

        return null;
    }

    /// <summary>
    /// Depth-first, pre-order search that includes parent itself and returns the first name match,
    /// so with duplicate names the earliest branch wins; returns null when nothing matches.
    /// </summary>
    static Transform FindChild(Transform parent, string objName)
    {
        if (parent.name == objName)
        {
            return parent;
        }

        foreach (Transform trans in parent)
        {
            var result = FindChild(trans, objName);
            if (null != result)
            {
                return result;
            }
        }

        return null;
    }
}
