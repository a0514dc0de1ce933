namespace Manager
{
	/// <summary>
	/// A notification: its name and the value sent with it.
	/// </summary>
	public class MessageObject
	{
		public MessageObject()
		{
		}

		public MessageObject(string name, object value)
		{
			MsgName = name;
			MsgValue = value;
		}

		public string MsgName { get; set; }

		public object MsgValue { get; set; }
	}
}
