/*
 * GZip-compresses and decompresses byte arrays in memory through SharpZipLib. Every overload
 * funnels into the four-argument form, defaulting to the whole array and GZIP, and Check rejects
 * any other Algorithm value before any work starts. Compress writes through a GZipOutputStream
 * into a MemoryStream, and Uncompress copies a GZipInputStream over the given slice into one.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

namespace Spark
{
	public static class Compression
	{
		public enum Algorithm
		{
			GZIP
		}

		public static byte[] Compress(byte[] data)
		{
			return Compress(data, 0, data.Length, Algorithm.GZIP);
		}

		public static byte[] Compress(byte[] data, Algorithm algorithm)
		{
			return Compress(data, 0, data.Length, algorithm);
		}

		public static byte[] Compress(byte[] data, int offset, int count)
		{
			return Compress(data, offset, count, Algorithm.GZIP);
		}

		public static byte[] Compress(byte[] data, int offset, int count, Algorithm algorithm)
		{
			Check(algorithm);
			var output = new MemoryStream();
			using (var gzip = new GZipOutputStream(output))
			{
				gzip.Write(data, offset, count);
			}
			// Read after the using block, once disposing the gzip stream has written out its final
			// bytes; ToArray still works on a closed MemoryStream.
			return output.ToArray();
		}

		public static byte[] Uncompress(byte[] data)
		{
			return Uncompress(data, 0, data.Length, Algorithm.GZIP);
		}

		public static byte[] Uncompress(byte[] data, Algorithm algorithm)
		{
			return Uncompress(data, 0, data.Length, algorithm);
		}

		public static byte[] Uncompress(byte[] data, int offset, int count)
		{
			return Uncompress(data, offset, count, Algorithm.GZIP);
		}

		public static byte[] Uncompress(byte[] data, int offset, int count, Algorithm algorithm)
		{
			Check(algorithm);
			var output = new MemoryStream();
			using (var gzip = new GZipInputStream(new MemoryStream(data, offset, count)))
			{
				gzip.CopyTo(output);
			}
			return output.ToArray();
		}

		static void Check(Algorithm algorithm)
		{
			if (algorithm != Algorithm.GZIP)
				throw new NotSupportedException("Compression algorithm " + (int)algorithm);
		}
	}
}
