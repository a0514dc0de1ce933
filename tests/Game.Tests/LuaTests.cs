/*
 * Checks Main's Lua start and the binding layer. The tests cover calling main with the app object
 * and logging when main.lua is absent. They also cover overload choice, delegate assignment from
 * Lua, reading unbound C# objects, and errors thrown in C# reaching Lua.
 */
using System.Text;
using Assets.Game.Scripts;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class LuaTests : LuaScene
	{
		[Fact]
		public void MainRunsTheScriptsMainWithItself()
		{
			// main receives Main itself as app. isEditor reads true here, and filepath is not the
			// SparkTools version string.
			var output = RunMain("function main(app) print('started', app.isEditor, app.filepath == Spark.SparkTools.version) end");
			Assert.Contains("started\ttrue\tfalse\n", output);
		}

		[Fact]
		public void WithoutMainLuaMainLogsAndTheFramesGoOn()
		{
			// Main is added without StartMain writing a script. The log must name the missing
			// main.lua, and frames must still run.
			m_Main = new GameObject("Main").AddComponent<Main>();
			var output = Capture(() => Frames(2));
			Assert.Contains("No main.lua", output);
		}

		[Fact]
		public void OverloadedBindingPicksItsOverloadByArgumentTypes()
		{
			// Approx(1, 1.05, 0.1) is within range and Approx(1, 2, 0.1) is not. Find called with
			// a number has no matching overload, so pcall gives false and the binding's no-match
			// message.
			var output = RunMain(@"function main(app)
				local root = Spark.SparkTools.AddChild(nil)
				Spark.SparkTools.AddChild(root)
				print('found', Spark.SparkTools.Find(root, 'New Game Object') ~= nil)
				print('approx', Utlis.Mathfx.Approx(1, 1.05, 0.1), Utlis.Mathfx.Approx(1, 2, 0.1))
				print(pcall(Spark.SparkTools.Find, 1, 'x'))
				Spark.SparkTools.RemoveChildren(root)
			end");
			Assert.Contains("found\ttrue\n", output);
			Assert.Contains("approx\ttrue\tfalse\n", output);
			Assert.Contains("false\tNo matched override function to call\n", output);
		}

		[Fact]
		public void DelegateIsSetAddedAndRemovedThroughABinding()
		{
			// A plain function sets the delegate, and a table {'+=', f} or {'-=', f} adds or
			// removes a handler. b removes a during the first pause, so the second pause reaches
			// only b.
			RunMain(@"function main(app)
				local function a(p) print('a', p) end
				local function b(p)
					print('b', p)
					app.ApplicationPause = {'-=', a}
				end
				app.ApplicationPause = a
				app.ApplicationPause = {'+=', b}
			end");
			var output = Capture(() => PlayerLoop.Pause(true));
			Assert.Contains("a\ttrue\nb\ttrue\n", output);
			output = Capture(() => PlayerLoop.Pause(false));
			Assert.DoesNotContain("a\tfalse", output);
			Assert.Contains("b\tfalse\n", output);
		}

		[Fact]
		public void LuaReadsTheFieldsAndPropertiesOfAnObjectWithoutABinding()
		{
			using (var server = new LocalHttpServer((r, response) => LocalHttpServer.Write(response, Encoding.UTF8.GetBytes("ok"))))
			{
				var output = RunMainUntil(@"function main(app)
					Spark.HTTPRequest.Get('" + server.url + @"', nil, function(r) print('reply', r.text, #r.bytes, r.error, r.none) end)
				end", "reply");
				Assert.Contains("reply\tok\t2\tnil\tnil\n", output);
			}
		}

		[Fact]
		public void ErrorInCSharpReachesLuasPcall()
		{
			// A wrong argument type and an exception thrown in C# both come back to pcall as false
			// with a message. The uncaught bad call to bor stops main. Its error is logged with
			// the script position and ArgumentException, and the last print never runs.
			var output = RunMain(@"function main(app)
				local ok, err = pcall(sysutil.Bitwise.band, 'x')
				print('bad argument', ok, string.find(err, 'number expected', 1, true) ~= nil)
				ok, err = pcall(Spark.SparkTools.Assert, 'boom')
				print('exception', ok, string.find(err, 'boom', 1, true) ~= nil)
				print('after')
				sysutil.Bitwise.bor('y', 1)
				print('not reached')
			end");
			Assert.Contains("bad argument\tfalse\ttrue\n", output);
			Assert.Contains("exception\tfalse\ttrue\n", output);
			Assert.Contains("after\n", output);
			Assert.Contains("main.lua:7: System.ArgumentException", output);
			Assert.DoesNotContain("not reached", output);
		}
	}
}
