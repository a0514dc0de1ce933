namespace Spark
{
	/// <summary>
	/// Represents an attribute.
	/// </summary>
	public class BBNodeAttribute
	{
		/// <summary>
		/// Holds only a value; no attribute name is stored.
		/// </summary>
		public BBNodeAttribute(string value)
		{
			Value = value;
		}

		public string Value { get; set; }
	}
}
