using System.Collections;

public static class JsonUtil
{
    /// <summary>
    /// The array under the key, or def when the key is missing or holds no array.
    /// </summary>
    public static ArrayList ExtractArrayList(Hashtable map, string key, ArrayList def)
    {
        ArrayList list = map[key] as ArrayList;
        return list != null ? list : def;
    }
}
