namespace MiniJSON
{
    /// <summary>
    /// JSON text to Hashtable, ArrayList, string, long, double, bool and null, as Spark.JSON parses it.
    /// </summary>
    public static class Json
    {
        public static object Deserialize(string json)
        {
            return Spark.JSON.Parse(json);
        }
    }
}
