/*
 * Parses JSON through Spark.JSON, then walks the result recursively, turning each Hashtable into a
 * Dictionary<string, object> and each ArrayList into a List<object>, so objects and arrays nested
 * at any depth come out as generic collections.
 */
using System.Collections;
using System.Collections.Generic;

namespace Assets.Scripts.Core.Utils.Text
{
    /// <summary>
    /// JSON text to Dictionary&lt;string, object&gt; and List&lt;object&gt;, converted from what Spark.JSON parses.
    /// </summary>
    public static class Json
    {
        public static object Deserialize(string json)
        {
            return Convert(Spark.JSON.Parse(json));
        }

        private static object Convert(object value)
        {
            var table = value as Hashtable;
            if (table != null)
            {
                var dictionary = new Dictionary<string, object>();
                foreach (DictionaryEntry entry in table)
                    dictionary[(string)entry.Key] = Convert(entry.Value);
                return dictionary;
            }
            var array = value as ArrayList;
            if (array != null)
            {
                var list = new List<object>();
                foreach (var item in array)
                    list.Add(Convert(item));
                return list;
            }
            // Strings, numbers, bools and null pass through unchanged.
            return value;
        }
    }
}
