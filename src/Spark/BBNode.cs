using System.Text;

namespace Spark
{
	/// <summary>
	/// A node of a BBCode tree: text, a tag such as [b]…[/b] or [color=red]…[/color], or the document.
	/// </summary>
	public class BBNode
	{
		int m_InnerStart;

		public BBNode(BBNodeTypes type)
		{
			NodeType = type;
			ChildNodes = new BBNodeList();
			Attributes = new BBNodeAttributeList();
		}

		public BBNodeTypes NodeType { get; private set; }

		/// <summary>The tag's name, for a tag node.</summary>
		public string Name { get; private set; }

		/// <summary>The value after '=' in the opening tag, when it has one.</summary>
		public BBNodeAttributeList Attributes { get; private set; }

		public BBDocument Document { get; protected set; }

		/// <summary>The text of a text node; the raw text between the tags of a tag node.</summary>
		public string InnerText { get; set; }

		public BBNode ParentNode { get; set; }

		public BBNodeList ChildNodes { get; private set; }

		/// <summary>
		/// Parses the text into child nodes. A tag that is not closed, or a closing tag that matches no
		/// open one, is kept as text and adds an error to the document.
		/// </summary>
		protected void ParseInner(string text)
		{
			BBNode current = this;
			int textStart = 0;
			int pos = 0;
			while (pos < text.Length)
			{
				int close = text[pos] == '[' ? text.IndexOf(']', pos) : -1;
				string tag = close > pos ? text.Extract(pos, close, false) : null;
				if (tag == null || tag.Length == 0)
				{
					pos++;
					continue;
				}
				if (tag[0] == '/')
				{
					BBNode open = current;
					while (open != this && open.Name != tag.Substring(1))
						open = open.ParentNode;
					if (open == this)
					{
						AddError("Unexpected closing tag [" + tag + "]");
						pos++;
						continue;
					}
					AddText(current, text.Extract(textStart, pos, true));
					while (current != open)
						current = Unwrap(current);
					current.InnerText = text.Extract(current.m_InnerStart, pos, true);
					current = current.ParentNode;
				}
				else
				{
					int equals = tag.IndexOf('=');
					string name = equals < 0 ? tag : tag.Substring(0, equals);
					if (!IsName(name))
					{
						pos++;
						continue;
					}
					AddText(current, text.Extract(textStart, pos, true));
					var node = new BBNode(BBNodeTypes.Tag) { Name = name, ParentNode = current, Document = Document, m_InnerStart = close + 1 };
					if (equals >= 0)
						node.Attributes.Add(new BBNodeAttribute(tag.Substring(equals + 1)));
					current.ChildNodes.Add(node);
					current = node;
				}
				pos = textStart = close + 1;
			}
			AddText(current, text.Substring(textStart));
			while (current != this)
				current = Unwrap(current);
		}

		static bool IsName(string name)
		{
			if (name.Length == 0)
				return false;
			foreach (char c in name)
				if (!char.IsLetterOrDigit(c) && c != '*')
					return false;
			return true;
		}

		void AddError(string error)
		{
			Document.Errors.Add(new BBFormattingError { Error = error });
		}

		void AddText(BBNode parent, string text)
		{
			if (text.Length > 0)
				parent.ChildNodes.Add(new BBTextNode(text, parent) { Document = Document });
		}

		/// <summary>Turns an unclosed tag back into its text, followed by its children; gives its parent.</summary>
		BBNode Unwrap(BBNode node)
		{
			AddError("Unclosed tag [" + node.Name + "]");
			var parent = node.ParentNode;
			int index = parent.ChildNodes.IndexOf(node);
			parent.ChildNodes[index] = new BBTextNode(node.OpeningTag(), parent) { Document = Document };
			foreach (var child in node.ChildNodes)
				child.ParentNode = parent;
			parent.ChildNodes.InsertRange(index + 1, node.ChildNodes);
			return parent;
		}

		string OpeningTag()
		{
			return "[" + Name + (Attributes.Count > 0 ? "=" + Attributes[0].Value : string.Empty) + "]";
		}

		/// <summary>The node written back as BBCode.</summary>
		public override string ToString()
		{
			if (NodeType == BBNodeTypes.Text)
				return InnerText;
			var sb = new StringBuilder();
			foreach (var child in ChildNodes)
				sb.Append(child.ToString());
			return NodeType == BBNodeTypes.Tag ? OpeningTag() + sb + "[/" + Name + "]" : sb.ToString();
		}
	}
}
