/*
 * Checks HTTPRequest and HTTPLoader against LocalHttpServer: requests from Lua and C#, gzip
 * bodies, form posts, error and timeout replies, and a loader that retries a failing file. Wait
 * turns a callback into a return value by running frames until the callback has fired.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Spark;
using Xunit;

namespace Game.Tests
{
	public class HttpTests : LuaScene
	{
		[Fact]
		public void LuaGetWithFieldsAndPostWithBytesAndHeadersComeBackInTheirCallbacks()
		{
			using (var server = new LocalHttpServer((r, response) => LocalHttpServer.Write(response, Encoding.UTF8.GetBytes("ok"))))
			{
				// The fields table {a = 1} must reach the server as the query ?a=1. The POST's
				// header table must arrive as a request header. RunMainUntil returns once 'post
				// back' is printed.
				var output = RunMainUntil(@"function main(app)
					Spark.HTTPRequest.Get('" + server.url + @"get', {a = 1}, function(r) print('get back') end)
					Spark.HTTPRequest.Post('" + server.url + @"post', 'payload', {['X-Token'] = 'k'}, function(r) print('post back') end)
				end", "post back");
				FramesUntil(() => server.requests.Count == 2);
				var get = server.requests.First(r => r.path == "/get");
				Assert.Equal("GET", get.method);
				Assert.Equal("?a=1", get.query);
				var post = server.requests.First(r => r.path == "/post");
				Assert.Equal("POST", post.method);
				Assert.Equal("payload", Encoding.UTF8.GetString(post.body));
				Assert.Equal("k", post.headers["X-Token"]);
				Assert.Contains("get back", output);
			}
		}

		static HTTPRequest.HTTPResponse Wait(Action<Action<HTTPRequest.HTTPResponse>> request)
		{
			// A nullable holds the reply because HTTPResponse is a value type, so HasValue tells a
			// reply from no reply yet.
			HTTPRequest.HTTPResponse? response = null;
			request(r => response = r);
			FramesUntil(() => response.HasValue);
			return response.Value;
		}

		[Fact]
		public void GzipGoesOutCompressedAndComesBackUncompressed()
		{
			// The server uncompresses the request body and compresses it again for the reply. The
			// test passes only if HTTPRequest compresses what it sends under a gzip
			// Content-Encoding header and uncompresses the gzip reply.
			using (var server = new LocalHttpServer((r, response) =>
			{
				response.AddHeader("Content-Encoding", "gzip");
				LocalHttpServer.Write(response, Compression.Compress(Compression.Uncompress(r.body)));
			}))
			{
				var headers = new Dictionary<string, string> { { "Content-Encoding", "gzip" } };
				var reply = Wait(cb => HTTPRequest.Post(server.url, Encoding.UTF8.GetBytes("zipped both ways"), headers, cb));
				Assert.True(string.IsNullOrEmpty(reply.error));
				Assert.Equal("zipped both ways", reply.text);
				Assert.Equal("gzip", server.requests.Single().headers["Content-Encoding"]);
			}
		}

		[Fact]
		public void FieldsPostAsAFormAndFailuresReportAnError()
		{
			// The handler echoes the request body, with status 404 for /missing.
			using (var server = new LocalHttpServer((r, response) => LocalHttpServer.Write(response, r.body, r.path == "/missing" ? 404 : 200)))
			{
				var form = Wait(cb => HTTPRequest.Post(server.url + "form", new System.Collections.Hashtable { { "name", "a b" } }, cb));
				// The Hashtable is posted as a URL-encoded form, with the space in "a b" written
				// as %20.
				Assert.Equal("name=a%20b", form.text);
				Assert.Equal("application/x-www-form-urlencoded", server.requests.First().headers["Content-Type"]);

				var missing = Wait(cb => HTTPRequest.Get(server.url + "missing", cb));
				Assert.StartsWith("404", missing.error);
				Assert.Null(missing.bytes);
			}
			var dead = Wait(cb => HTTPRequest.Get("http://127.0.0.1:" + LocalHttpServer.FreePort() + "/", cb));
			Assert.False(string.IsNullOrEmpty(dead.error));
			var malformed = Wait(cb => HTTPRequest.Get("http://", cb));
			Assert.False(string.IsNullOrEmpty(malformed.error));
		}

		[Fact]
		public void ARequestPastTheTimeoutReportsTimeout()
		{
			using (var server = new LocalHttpServer((r, response) =>
			{
				// The handler sleeps 3 seconds, longer than the 1-second timeout set below.
				Thread.Sleep(3000);
				LocalHttpServer.Write(response, new byte[1]);
			}))
			{
				// timeout is static, so the old value is saved here and restored in finally for
				// the other tests.
				int timeout = HTTPRequest.timeout;
				HTTPRequest.timeout = 1;
				try
				{
					var started = DateTime.UtcNow;
					var reply = Wait(cb => HTTPRequest.Get(server.url, cb));
					Assert.Equal("Timeout", reply.error);
					// The error must be "Timeout" and arrive between 0.9 and 2.9 seconds, before
					// the handler's 3-second sleep ends.
					Assert.InRange((DateTime.UtcNow - started).TotalSeconds, 0.9, 2.9);
				}
				finally
				{
					HTTPRequest.timeout = timeout;
				}
			}
		}

		[Fact]
		public void LoaderRetriesTheMissingFileSavesTheOthersAndCompletes()
		{
			using (var server = new LocalHttpServer((r, response) =>
			{
				if (r.path.EndsWith("missing.txt"))
					LocalHttpServer.Write(response, new byte[0], 404);
				else
					LocalHttpServer.Write(response, Encoding.UTF8.GetBytes("content of " + r.path));
			}))
			{
				// The first round loads three files, one of which gets 404. The first complete
				// expects 2 successes, 1 error, errorCount 1, and 3 of 3 loaded, so requestLoaded
				// counts the failed file too. The handler then queues c.txt and starts again. The
				// Lua counters keep running to 3 completes, while errorCount, requestLoaded and
				// requestTotal start over at 0, 1 and 1.
				var output = RunMainUntil(@"function main(app)
					local loader = Spark.HTTPLoader(2)
					local counts = {progress = 0, requestComplete = 0, error = 0}
					for kind in pairs(counts) do
						loader:AddEventListener(kind, function() counts[kind] = counts[kind] + 1 end, 0)
					end
					local rounds = 0
					loader:AddEventListener('complete', function()
						rounds = rounds + 1
						print('complete', rounds, counts.progress > 0, counts.requestComplete, counts.error,
							loader.errorCount, loader.requestLoaded, loader.requestTotal, loader.running)
						if rounds == 1 then
							loader:Load('" + server.url + @"c.txt', 2)
							loader:Start()
						end
					end, 0)
					loader:Load('" + server.url + @"a.txt', 2)
					loader:Load('" + server.url + @"missing.txt', 2)
					loader:Load('" + server.url + @"b.txt', 2)
					loader:Start()
				end", "complete\t2");
				Assert.Contains("complete\t1\ttrue\t2\t1\t1\t3\t3\tfalse\n", output);
				Assert.Contains("complete\t2\ttrue\t3\t1\t0\t1\t1\tfalse\n", output);
				// Loaded files are saved under SparkTools.assetsPath by name. The server sees
				// /missing.txt three times, and that file is never written.
				Assert.Equal("content of /c.txt", File.ReadAllText(Path.Combine(SparkTools.assetsPath, "c.txt")));
				Assert.Equal(3, server.requests.Count(r => r.path == "/missing.txt"));
				Assert.Equal("content of /a.txt", File.ReadAllText(Path.Combine(SparkTools.assetsPath, "a.txt")));
				Assert.Equal("content of /b.txt", File.ReadAllText(Path.Combine(SparkTools.assetsPath, "b.txt")));
				Assert.False(File.Exists(Path.Combine(SparkTools.assetsPath, "missing.txt")));
			}
		}
	}
}
