namespace Example
{
	/// <summary>
	/// A reply or push from the game server: its act names the message, which comes decoded.
	/// </summary>
	public class ProtoEvent : Spark.SparkEvent
	{
		/// <summary>The registry's name for the server's error reply.</summary>
		public const string S_COMMON_RETURN = "S_Common_return";

		public ProtoEvent(string act, object message) : base(act)
		{
			this.message = message;
		}

		public readonly object message;
	}
}
