namespace Spark
{
	/// <summary>
	/// An event sent through an IEventDispatcher; the dispatcher sets its target.
	/// </summary>
	public class SparkEvent
	{
		public SparkEvent(string type)
		{
			this.type = type;
		}

		public string type { get; private set; }

		public IEventDispatcher target { get; internal set; }
	}
}
