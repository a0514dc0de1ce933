using System;
using System.Collections.Generic;
using System.Text;

namespace Spark
{
	public class BBDocument : BBNode
	{
		public BBDocument()
			: base(BBNodeTypes.Document)
		{
			Errors = new List<BBFormattingError>();
			// The document is its own Document, so any node reaching upward finds this root.
			Document = this;
		}
		/// <summary>
		/// An error list.
		/// </summary>
		public List<BBFormattingError> Errors { get; private set; }

		/// <summary>
		/// Loads the specified BBCODE text.
		/// </summary>
		/// <param name="input">The input text.</param>
		public void Load(string input)
		{
			// Null is rejected; an empty string is accepted.
			if (input == null)
				throw new ArgumentNullException("input");

			InnerText = input;
			
			ParseInner(input);
		}

		/// <summary>
		/// Saves the current document.
		/// </summary>
		/// <returns>A string.</returns>
		public string Save()
		{
			StringBuilder sb = new StringBuilder();

			// Output is the children's ToString results joined in order, with no wrapper added by
			// the document.
			foreach (BBNode c in ChildNodes)
			{
				sb.Append(c.ToString());
			}
			return sb.ToString();
		}
	}
}
