namespace Spark
{
	/// <summary>
	/// Represents a BB formatting error
	/// </summary>
	public class BBFormattingError
	{
		/// <summary>
		/// Gets the error.
		/// </summary>
		/// <value>The error.</value>
		public string Error { get; internal set; }
	}
}
