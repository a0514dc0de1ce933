/*
 * Drives bound classes from Lua scripts run through Main and checks what they print, with some
 * calls made straight from C#. Each Lua print separates its values with tabs and ends with a
 * newline. The asserts match those lines as substrings of the captured output, so spacing and line
 * ends matter.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The classes whose bindings come with the Lua start, driven from Lua through Main.</summary>
	public class BoundClassTests : LuaScene
	{
		[Fact]
		public void SparkToolsFindFollowsPathsFindPropertyKeepsFindingAnAliasedChildAndLoadViewLayersTheView()
		{
			// AddChild gives each object the default name "New Game Object", so the three-segment
			// path reaches b. The second Find expects the empty segments from a leading or doubled
			// slash to be skipped, which reaches x two levels down. A trailing slash or an unknown
			// name must give nil. The global load is kept for the CallLua call below.
			var output = RunMain(@"function main(app)
				local T = Spark.SparkTools
				local root = T.AddChild(nil)
				local a = T.AddChild(root)
				local x = T.AddChild(a)
				local b = T.AddChild(x)
				print(T.Find(root, 'New Game Object/New Game Object/New Game Object') == b)
				print(T.Find(root, '/New Game Object//New Game Object') == x)
				print(T.Find(root, 'New Game Object/') == nil, T.Find(root, 'none') == nil)
			end
			function load(parent, prefab) Spark.SparkTools.LoadView(parent, prefab) end");
			Assert.Contains("true\ntrue\ntrue\ttrue\n", output);

			var parent = new GameObject("Parent");
			parent.AddComponent<RectTransform>();
			// The parent gets layer 5 so the test can check that LoadView gives the loaded content
			// the parent's layer.
			parent.layer = 5;
			// The prefab root is named "View" and its only child "Title". The assert below expects
			// the parent's first child to be named "Title", not "View".
			var prefab = PlayerLoop.MakePrefab(new GameObject("View"));
			prefab.AddComponent<RectTransform>();
			new GameObject("Title").transform.SetParent(prefab.transform, false);
			CallLua("load", parent, prefab);
			Frames(1);
			Assert.Equal("Title", parent.transform.GetChild(0).name);
			Assert.Equal(5, parent.transform.GetChild(0).gameObject.layer);

			var button = new GameObject("Button").AddComponent<UnityEngine.UI.Button>();
			button.transform.SetParent(parent.transform.GetChild(0), false);
			var caches = new System.Collections.Generic.Dictionary<string, Transform>();
			var alias = new System.Collections.Generic.Dictionary<string, string> { { "Button", "OkButton" } };
			// FindProperty runs twice with the same cache and an alias map from "Button" to
			// "OkButton". The second call must still find the same button through the path
			// "Title/Button" after the first call renamed it, as the last assert shows.
			for (int i = 0; i < 2; i++)
				Assert.Same(button, Spark.SparkTools.FindProperty<UnityEngine.UI.Button>(parent.transform, "Title/Button", caches, alias));
			Assert.Equal("OkButton", button.name);
		}

		[Fact]
		public void MathfxEasingsMeetTheirEndPoints()
		{
			// Each easing goes from 2 to 10 and must give 2 at t = 0 and 10 at t = 1, within 1e-5.
			// Clerp is expected to take the short way round the circle, so halfway from 350 to 10
			// is 360 and from 10 to 350 is 0, not 180. Berp at t = 0.4 must overshoot the end
			// value 1.
			var output = RunMain(@"function main(app)
				local M = Utlis.Mathfx
				for _, name in ipairs({'Lerp', 'Hermite', 'Sinerp', 'Coserp', 'Berp', 'SmoothStep'}) do
					local f = M[name]
					print(name, math.abs(f(2, 10, 0) - 2) < 1e-5, math.abs(f(2, 10, 1) - 10) < 1e-5)
				end
				print('clerp', M.Clerp(350, 10, 0.5), M.Clerp(10, 350, 0.5))
				print('bounce', math.abs(M.Bounce(0)) < 1e-5, math.abs(M.Bounce(1)) < 1e-5)
				print('berp overshoots', M.Berp(0, 1, 0.4) > 1)
			end");
			foreach (var name in new[] { "Lerp", "Hermite", "Sinerp", "Coserp", "Berp", "SmoothStep" })
				Assert.Contains(name + "\ttrue\ttrue\n", output);
			Assert.Contains("clerp\t360.0\t0.0\n", output);
			Assert.Contains("bounce\ttrue\ttrue\n", output);
			Assert.Contains("berp overshoots\ttrue\n", output);
		}

		[Fact]
		public void BitwiseWorksOnThirtyTwoBitInts()
		{
			// 12 is 1100 and 10 is 1010, so band gives 1000 = 8 and bor gives 1110 = 14. bnot 0 is
			// -1 in 32-bit two's complement. rshift(-16, 2) gives -4, keeping the sign. band(7.9,
			// 3) gives 3, so 7.9 is cut to 7 first. 0xFFFFFFFF wraps to -1, and 0x80000000 | 1
			// wraps to -2147483647.
			var output = RunMain(@"function main(app)
				local B = sysutil.Bitwise
				print(B.band(12, 10), B.bor(12, 10), B.bnot(0), B.lshift(1, 4), B.rshift(-16, 2), B.band(7.9, 3))
				print('wrapped', B.band(-1, 0xFFFFFFFF), B.bor(0x80000000, 1))
			end");
			Assert.Contains("8\t14\t-1\t16\t-4\t3\n", output);
			Assert.Contains("wrapped\t-1\t-2147483647\n", output);
		}

		[Fact]
		public void MessageObjectIsBuiltAndItsPropertiesReadAndWritten()
		{
			// MessageObject is built with a name and value or with no arguments, and MsgValue can
			// hold a Lua table. The last lines try to set SparkTools.version, which has no setter
			// binding. pcall must fail with an error naming the class and property, and the value
			// must stay as it was.
			var output = RunMain(@"function main(app)
				local m = Manager.MessageObject('hit', 3)
				print(m.MsgName, m.MsgValue)
				local e = Manager.MessageObject()
				e.MsgName = 'x'
				e.MsgValue = {1}
				print(e.MsgName, type(e.MsgValue), e.MsgValue[1])
				local version = Spark.SparkTools.version
				local ok, err = pcall(function() Spark.SparkTools.version = '9.9' end)
				print('read-only', ok, err, Spark.SparkTools.version == version)
			end");
			// The read-only line is checked in two parts. The first pins ok as false; the second
			// checks the error text with its script position and that the version did not change.
			Assert.Contains("read-only\tfalse\t", output);
			Assert.Contains("main.lua:9: Spark.SparkTools: no property version to set\ttrue\n", output);
			Assert.Contains("hit\t3\n", output);
			Assert.Contains("x\ttable\t1\n", output);
		}
	}
}
