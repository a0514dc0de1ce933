/*
 * Tests for Spark.Assets and Spark.FileUtil, driven both from C# and from Lua scripts whose main
 * function the LuaScene base runs. The helpers build zip bundles in memory, write them as
 * .assetbundle files under SparkTools.assetsPath, and read the private table of open bundles by
 * reflection, so a test can check which bundles are open and in what order. Most tests lay out
 * files first, then run Lua and match its printed, tab-separated output. The bundle tests end with
 * UnloadBundles(true), so open bundles do not carry over into the next test.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using Spark;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Bundles here are in the engine stand-in's format: a zip with one entry per asset.</summary>
	public class AssetTests : LuaScene
	{
		/// <summary>
		/// Takes names and texts in pairs, so the count must be even: Bundle("a.txt", "A") makes a
		/// zip with one entry, a.txt, that holds A, while an odd count fails at entries[i + 1].
		/// </summary>
		static byte[] Bundle(params string[] entries)
		{
			var data = new MemoryStream();
			using (var zip = new ZipArchive(data, ZipArchiveMode.Create))
			{
				for (int i = 0; i < entries.Length; i += 2)
				{
					using (var writer = new StreamWriter(zip.CreateEntry(entries[i]).Open()))
						writer.Write(entries[i + 1]);
				}
			}
			// Read only after the using block, because ZipArchive writes the zip's central
			// directory when it is disposed, and the bytes before that are not a readable zip.
			return data.ToArray();
		}

		static void Store(string name, byte[] data)
		{
			Directory.CreateDirectory(SparkTools.assetsPath);
			File.WriteAllBytes(Path.Combine(SparkTools.assetsPath, name + ".assetbundle"), data);
		}

		static IEnumerable<string> OpenBundles()
		{
			// m_UsedBundles is private and static, so it is read by reflection; the assertions
			// compare its keys in enumeration order, for example base before ui.
			return ((IDictionary<string, AssetBundle>)typeof(Spark.Assets).GetField("m_UsedBundles", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Keys;
		}

		void StoreIndexedBundles()
		{
			// The __index entry maps each bundle to its assets and dependencies: ui needs base,
			// and ui lists icon by a bare name although its zip entry is ui/icon.png.
			Store("index", Bundle("__index", "{\"ui\": {\"assets\": [\"ui/title.txt\", \"icon\"], \"depends\": [\"base\"]}," +
				" \"base\": {\"assets\": [\"base/font.txt\"]}, \"broken\": {\"assets\": [\"broken.txt\"]}}"));
			Store("ui", Bundle("ui/title.txt", "Title", "ui/icon.png", "Icon"));
			Store("base", Bundle("base/font.txt", "Font"));
			// broken is named in the index, but its file is not a zip, so loading broken.txt must
			// give null.
			Store("broken", Encoding.UTF8.GetBytes("not a zip"));
			Directory.CreateDirectory(Path.Combine(Application.dataPath, "Resources", "ui"));
			File.WriteAllText(Path.Combine(Application.dataPath, "Resources", "ui", "fallback.txt"), "Fallback");
		}

		[Fact]
		public void LuaIndexLoadsThroughDependenciesFallsBackToResourcesAndUnloads()
		{
			StoreIndexedBundles();
			var output = RunMain(@"function main(app)
				print('index', Spark.Assets.InitWithContentOfFile('index'))
				print('title', tostring(Spark.Assets.Load('ui/title.txt')))
				print('fallback', tostring(Spark.Assets.Load('ui/fallback.txt')))
				print('typed', Spark.Assets.Load('ui/title.txt', 'UnityEngine.TextAsset').text)
				Spark.Assets.UnloadBundles(true)
				print('unloaded')
			end");
			// Lua's print puts tabs between values; tostring of an asset shows its name without
			// the extension, followed by its type.
			Assert.Contains("index\ttrue\ntitle\ttitle (UnityEngine.TextAsset)\nfallback\tfallback (UnityEngine.TextAsset)\ntyped\tTitle\nunloaded\n", output);
		}

		[Fact]
		public void LoadTriesTheExactPathThenTheFileNameThenResourcesAndOpensDependenciesFirst()
		{
			StoreIndexedBundles();
			Assert.True(Spark.Assets.InitWithContentOfFile("index"));
			// A second init with the same index must also succeed.
			Assert.True(Spark.Assets.InitWithContentOfFile("index"));
			var title = (TextAsset)Spark.Assets.Load("ui/title.txt");
			Assert.Equal("Title", title.text);
			// ui depends on base, so loading from ui opens both, with base first.
			Assert.Equal(new[] { "base", "ui" }, OpenBundles());
			// No bundle holds other/icon.png, so this is found as ui/icon.png through the file
			// name icon.
			Assert.Equal("Icon", ((TextAsset)Spark.Assets.Load("other/icon.png")).text);
			Assert.Equal("Fallback", ((TextAsset)Spark.Assets.Load("ui/fallback.txt")).text);
			Assert.Null(Spark.Assets.Load("ui/none.txt"));
			Assert.Null(Spark.Assets.Load("broken.txt"));
			Spark.Assets.UnloadBundles(true);
			// Uses == rather than Assert.Null, so UnityEngine.Object's equality decides; the
			// variable still refers to the object after unloading.
			Assert.True(title == null);
			Assert.Empty(OpenBundles());
		}

		[Fact]
		public void LuaLoadAsyncCallsBackOnALaterFrame()
		{
			StoreIndexedBundles();
			var output = RunMain(@"function main(app)
				Spark.Assets.InitWithContentOfFile('index')
				Spark.Assets.LoadAsync('ui/title.txt', function(asset) print('loaded', tostring(asset)) end)
				print('asked')
			end");
			Assert.Contains("asked\n", output);
			// The callback must not run in the frame that main runs in; one more frame delivers
			// the asset.
			Assert.DoesNotContain("loaded", output);
			output = Capture(() => Frames(1));
			Assert.Contains("loaded\ttitle (UnityEngine.TextAsset)\n", output);
			Spark.Assets.UnloadBundles(true);
		}

		[Fact]
		public void LuaGetBundleInfoDownloadsABundleThroughBundleLoaderWithItsDependencies()
		{
			Store("base", Bundle("base/font.txt", "Font"));
			// Every request gets a bundle that holds remote.txt, except /lost.assetbundle, which
			// gets a 404; base is stored on disk.
			using (var server = new LocalHttpServer((r, response) => LocalHttpServer.Write(response, Bundle("remote.txt", "Remote"), r.path == "/lost.assetbundle" ? 404 : 200)))
			{
				Spark.Assets.InitWithContent("{\"remote\": {\"assets\": [\"remote\"], \"depends\": [\"base\"]}, \"lost\": {\"assets\": [\"lost\"]}}");
				var output = RunMainUntil(@"function main(app)
					Spark.Assets.getBundleInfo = function(name) return true, '" + server.url + @"' .. name .. '.assetbundle', 1, 0 end
					Spark.Assets.LoadAsync('lost.txt', function(asset) print('lost', tostring(asset)) end)
					Spark.Assets.LoadAsync('remote.txt', function(asset) print('remote', tostring(asset)) end)
				end", "remote\t");
				Assert.Contains("lost\tnil\nremote\tremote (UnityEngine.TextAsset)\n", output);
				// Only lost and remote go over HTTP, in the order the loads were asked for; base
				// comes from its local file.
				Assert.Equal(new[] { "/lost.assetbundle", "/remote.assetbundle" }, server.requests.Select(r => r.path));
				Assert.Equal(new[] { "remote", "base" }, OpenBundles());
				Spark.Assets.UnloadBundles(true);

				// Called from C# without a callback; the asset shows up in objectLoaded, which is
				// polled frame by frame.
				Assert.NotNull(Spark.Assets.LoadAsync("remote.txt"));
				FramesUntil(() => Spark.Assets.objectLoaded != null);
				Assert.Equal("Remote", ((TextAsset)Spark.Assets.objectLoaded).text);
				Assert.Equal(new[] { "remote", "base" }, OpenBundles());
				// getBundleInfo is static, so it is cleared here to keep later tests from reaching
				// this server.
				Spark.Assets.getBundleInfo = null;
				Spark.Assets.UnloadBundles(true);
			}
		}

		[Fact]
		public void LuaStoresAnEnvelopedBundleUncompressedAndChecksIt()
		{
			var output = RunMain(@"function main(app)
				local data = 'bundle bytes'
				Spark.Assets.CreateOrUpdate('remote/pack.assetbundle', 'SPARK' .. string.char(0) .. Spark.Compression.Compress(data))
				Spark.Assets.CreateOrUpdate('plain.bin', 'as is')
				local md5 = Spark.FileUtil.GetMD5Hash(data)
				print(Spark.Assets.Exists('pack.assetbundle'), Spark.Assets.Exists('pack.assetbundle', md5),
					Spark.Assets.Exists('pack.assetbundle', 'x'), Spark.Assets.Exists('other.assetbundle'))
				print(Spark.FileUtil.ReadString(Spark.SparkTools.assetsPath .. '/pack.assetbundle'),
					Spark.FileUtil.ReadString(Spark.SparkTools.assetsPath .. '/plain.assetbundle'))
			end");
			Assert.Contains("true\ttrue\tfalse\tfalse\nbundle bytes\tas is\n", output);
		}

		[Fact]
		public void LuaFileUtilWritesReadsMakesDirectoriesAndHashes()
		{
			var output = RunMain(@"function main(app)
				local F = Spark.FileUtil
				local dir = Spark.SparkTools.persistentDataPath .. '/a/b'
				F.MakeDirs(dir .. '/file.txt', true)
				F.WriteString(dir .. '/s.txt', 'héllo')
				F.WriteBytes(dir .. '/b.bin', 'a\0b')
				print(F.ReadString(dir .. '/s.txt'), #F.ReadBytes(dir .. '/b.bin'), F.ReadString(dir .. '/none.txt'), F.ReadBytes(dir .. '/none'))
				print(F.GetMD5Hash('abc'), F.GetMD5Hash(F.ReadBytes(dir .. '/b.bin')))
			end");
			// Missing files read as nil, both as a string and as bytes.
			Assert.Contains("héllo\t3\tnil\tnil\n", output);
			var dir = Path.Combine(SparkTools.persistentDataPath, "a", "b");
			Assert.True(Directory.Exists(dir));
			// The first value is the MD5 of abc in lower-case hex; the second must equal the hash
			// that C#'s FileUtil gives for b.bin.
			Assert.Contains("900150983cd24fb0d6963f7d28e17f72\t" + FileUtil.GetMD5Hash(Path.Combine(dir, "b.bin")) + "\n", output);
		}
	}
}
