/*
 * Cuts a substring between two indices; null input gives null.
 */
namespace Spark
{
	internal static class Ext
	{
		[System.Diagnostics.DebuggerStepThrough]
		public static string Extract(this string str, int indexStart, int indexEnd, bool inclusive)
		{
			if (str == null)
				return null;

			// With inclusive, indexStart is kept and indexEnd excluded, otherwise both are
			// dropped: for "[b]" with 0 and 2 this gives "[b" or "b".
			if (inclusive)
				return str.Substring(indexStart, indexEnd - indexStart);
			return str.Substring(indexStart + 1, indexEnd - indexStart - 1);
		}
	}
}
