/*
 * Checks that Compression gives back the original bytes, from Lua through its binding and from C#
 * with a buffer slice and an algorithm argument.
 */
using System.Text;
using Spark;
using Xunit;

namespace Game.Tests
{
	public class CompressionTests : LuaScene
	{
		[Fact]
		public void LuaUncompressOfCompressGivesTheBytesBack()
		{
			var output = RunMain(@"function main(app)
				local C = Spark.Compression
				local text = string.rep('spark ', 50) .. '\0\255'
				local packed = C.Compress(text)
				print(#packed < #text, C.Uncompress(packed) == text, C.Uncompress(C.Compress(text, 0)) == text)
				print(C.Uncompress(C.Compress(text, 6, 5)) == 'spark')
			end");
			Assert.Contains("true\ttrue\ttrue\ntrue\n", output);
		}

		[Fact]
		public void UncompressReadsAnEnvelopeSliceAndRejectsAnUnknownAlgorithm()
		{
			var packed = Compression.Compress(Encoding.UTF8.GetBytes("inside"));
			// The packed bytes sit at offset 6 of a larger zero-filled buffer, so Uncompress must
			// read only the given slice. An algorithm value of 7 must throw NotSupportedException.
			var envelope = new byte[packed.Length + 6];
			packed.CopyTo(envelope, 6);
			Assert.Equal("inside", Encoding.UTF8.GetString(Compression.Uncompress(envelope, 6, packed.Length, Compression.Algorithm.GZIP)));
			Assert.Throws<System.NotSupportedException>(() => Compression.Uncompress(packed, (Compression.Algorithm)7));
		}
	}
}
