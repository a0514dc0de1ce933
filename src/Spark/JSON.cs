/*
 * Converts between JSON text and plain .NET values. Stringify walks a value recursively and
 * appends to one StringBuilder. Parse is a recursive-descent reader: each helper takes the text
 * and a shared index by reference and advances it past what it consumed. At the first character it
 * cannot accept, a helper throws the FormatException built by Error.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Spark
{
	/// <summary>
	/// JSON text to and from Hashtable, ArrayList, string, long, double, bool and null.
	/// </summary>
	public static class JSON
	{
		/// <summary>Bytes are written as a base64 string; an object of any other type as the string of its ToString.</summary>
		public static string Stringify(object value)
		{
			var sb = new StringBuilder();
			Write(sb, value);
			return sb.ToString();
		}

		static void Write(StringBuilder sb, object value)
		{
			// The order of the tests matters. string, byte[] and IDictionary are all IEnumerable,
			// so each is tested before the IEnumerable branch. bool and char are primitive but not
			// IFormattable, so they are handled before the casts below. Floats use "R", so 0.1f is
			// written as 0.1.
			if (value == null)
				sb.Append("null");
			else if (value is bool)
				sb.Append((bool)value ? "true" : "false");
			else if (value is string)
				WriteString(sb, (string)value);
			else if (value is byte[])
				WriteString(sb, Convert.ToBase64String((byte[])value));
			else if (value is Enum || value is char)
				WriteString(sb, value.ToString());
			else if (value is float || value is double)
				sb.Append(((IFormattable)value).ToString("R", CultureInfo.InvariantCulture));
			else if (value.GetType().IsPrimitive || value is decimal)
				sb.Append(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
			else if (value is IDictionary)
			{
				sb.Append('{');
				var first = true;
				foreach (DictionaryEntry entry in (IDictionary)value)
				{
					if (!first)
						sb.Append(',');
					first = false;
					// Keys become strings in the invariant culture, so key 5 is written as "5".
					// Two keys with the same text give duplicate names, and Parse keeps the last.
					WriteString(sb, Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
					sb.Append(':');
					Write(sb, entry.Value);
				}
				sb.Append('}');
			}
			else if (value is IEnumerable)
			{
				sb.Append('[');
				var first = true;
				foreach (var item in (IEnumerable)value)
				{
					if (!first)
						sb.Append(',');
					first = false;
					Write(sb, item);
				}
				sb.Append(']');
			}
			else
				WriteString(sb, value.ToString());
		}

		static void WriteString(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (var c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default:
						if (c < ' ')
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						else
							sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		/// <summary>Objects give Hashtables, arrays ArrayLists, numbers long or double. Bad text throws.</summary>
		public static object Parse(string json)
		{
			int index = 0;
			var value = ParseValue(json, ref index);
			SkipSpace(json, ref index);
			// The whole text must be one value. With "1 2", 1 is parsed, the space is skipped and
			// index 2 of 3 remains, so Parse throws. Empty text throws in ParseValue.
			if (index != json.Length)
				throw Error(json, index);
			return value;
		}

		static FormatException Error(string json, int index)
		{
			return new FormatException("Invalid JSON at " + index + " in: " + (json.Length > 80 ? json.Substring(0, 80) + "..." : json));
		}

		static void SkipSpace(string json, ref int index)
		{
			while (index < json.Length && char.IsWhiteSpace(json[index]))
				index++;
		}

		static bool Accept(string json, ref int index, char c)
		{
			SkipSpace(json, ref index);
			if (index < json.Length && json[index] == c)
			{
				index++;
				return true;
			}
			return false;
		}

		static void Expect(string json, ref int index, char c)
		{
			if (!Accept(json, ref index, c))
				throw Error(json, index);
		}

		static object ParseValue(string json, ref int index)
		{
			SkipSpace(json, ref index);
			if (index >= json.Length)
				throw Error(json, index);
			char c = json[index];
			if (c == '{')
			{
				index++;
				var table = new Hashtable();
				if (Accept(json, ref index, '}'))
					return table;
				do
				{
					SkipSpace(json, ref index);
					// Names must be quoted strings, so a trailing comma as in {"a":1,} throws when
					// ParseString meets the brace.
					var key = ParseString(json, ref index);
					Expect(json, ref index, ':');
					// A repeated name overwrites: {"a":1,"a":2} gives a = 2.
					table[key] = ParseValue(json, ref index);
				} while (Accept(json, ref index, ','));
				Expect(json, ref index, '}');
				return table;
			}
			if (c == '[')
			{
				index++;
				var list = new ArrayList();
				if (Accept(json, ref index, ']'))
					return list;
				do
					list.Add(ParseValue(json, ref index));
				while (Accept(json, ref index, ','));
				Expect(json, ref index, ']');
				return list;
			}
			if (c == '"')
				return ParseString(json, ref index);
			foreach (var word in new[] { "true", "false", "null" })
			{
				// Only the word's length is compared, so nullx reads null, and the x then fails in
				// the caller.
				if (string.CompareOrdinal(json, index, word, 0, word.Length) == 0)
				{
					index += word.Length;
					return word == "null" ? null : (object)(word == "true");
				}
			}
			int start = index;
			// Every character in the set is taken, so 1-2 becomes one token that both parses
			// reject. Text that starts no value gives an empty token and throws.
			while (index < json.Length && "+-.0123456789eE".IndexOf(json[index]) >= 0)
				index++;
			var number = json.Substring(start, index - start);
			long integer;
			double real;
			// "42" gives long 42, and "4.2" or "1e3" give a double. "99999999999999999999" has no
			// dot but overflows long, so it becomes double 1E+20.
			if (number.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && long.TryParse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
				return integer;
			if (double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
				return real;
			throw Error(json, start);
		}

		static string ParseString(string json, ref int index)
		{
			if (index >= json.Length || json[index] != '"')
				throw Error(json, index);
			var sb = new StringBuilder();
			index++;
			while (true)
			{
				if (index >= json.Length)
					throw Error(json, index);
				char c = json[index++];
				if (c == '"')
					return sb.ToString();
				if (c != '\\')
				{
					sb.Append(c);
					continue;
				}
				if (index >= json.Length)
					throw Error(json, index);
				c = json[index++];
				switch (c)
				{
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u':
						if (index + 4 > json.Length)
							throw Error(json, index);
						sb.Append((char)int.Parse(json.Substring(index, 4), NumberStyles.HexNumber));
						index += 4;
						break;
					// Any other escaped char is kept as it is: \/ gives /.
					default: sb.Append(c); break;
				}
			}
		}
	}
}
