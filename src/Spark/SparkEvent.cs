namespace Spark
{
	/// <summary>
	/// An event sent through an IEventDispatcher; the dispatcher sets its target.
	/// </summary>
	public class SparkEvent
	{
		public const string COMPLETE = "complete";

		public SparkEvent(string type)
		{
			this.type = type;
		}

		public string type { get; private set; }

		public IEventDispatcher target { get; internal set; }
	}

	public class SocketEvent : SparkEvent
	{
		public const string CLOSE = "close";
		public const string CONNECT_FAILED = "connectFailed";
		public const string CONNECT_SUCCESS = "connectSuccess";
		public const string DATA = "data";

		public SocketEvent(string type) : base(type)
		{
		}

		public SocketEvent(string type, ByteArray data) : base(type)
		{
			this.data = data;
		}

		/// <summary>The bytes received, for DATA.</summary>
		public ByteArray data { get; private set; }
	}

	public static class ProgressEvent
	{
		public const string PROGRESS = "progress";
	}

	/// <summary>An event about one request of a loader: its progress, its bytes or its error.</summary>
	public class LoaderEvent : SparkEvent
	{
		public const string REQUEST_COMPLETE = "requestComplete";
		public const string ERROR = "error";

		public LoaderEvent(string type, string url, float progress, int size) : base(type)
		{
			this.url = url;
			this.progress = progress;
			this.size = size;
		}

		public LoaderEvent(string type, string url, byte[] bytes) : base(type)
		{
			this.url = url;
			this.bytes = bytes;
		}

		public string url { get; private set; }
		public float progress { get; private set; }
		public int size { get; private set; }
		public byte[] bytes { get; private set; }
	}
}
