using System.Collections.Generic;

namespace Spark
{
	/// <summary>
	/// A list of nodes.
	/// </summary>
	public class BBNodeList : List<BBNode>
	{
	}
}
