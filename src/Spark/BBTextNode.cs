/*
 * A text leaf node that stores its text and parent when built.
 */
namespace Spark
{
	public class BBTextNode : BBNode
	{
		public BBTextNode(string text, BBNode parent)
			: base(BBNodeTypes.Text)
		{
			InnerText = text;
			ParentNode = parent;
		}
	}
}
