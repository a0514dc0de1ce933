/*
 * Drives SparkViewManager from Lua scripts and checks opening, closing, focus, lookup by table or
 * name, and the mask, cache and exclusive flags. Each view prints when opened or closed, so the
 * filtered output records the order of those calls. Dispose closes every view and runs a frame, so
 * the next test starts with an empty root.
 */
using System.Linq;
using Spark;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class ViewTests : LuaScene
	{
		/// <summary>
		/// Three view tables whose onOpen and onClose print 'open X' or 'close X'; M is a short
		/// name for the manager.
		/// </summary>
		const string Views = @"
			local function view(name)
				local v = {name = name, prefab = 'ui/' .. name .. '.prefab'}
				function v:onOpen(go) print('open ' .. self.name) end
				function v:onClose(go) print('close ' .. self.name) end
				return v
			end
			A, B, C = view('A'), view('B'), view('C')
			M = Spark.SparkViewManager
		";

		/// <summary>What the script printed, without the warnings about the prefabs the stand-in can't load.</summary>
		static string Prints(string output)
		{
			// Drops empty lines and lines starting with 'Warning:', then rejoins each kept line
			// with a newline.
			return string.Concat(output.Split('\n').Where(l => l.Length > 0 && !l.StartsWith("Warning:")).Select(l => l + "\n"));
		}

		public override void Dispose()
		{
			SparkViewManager.CloseAll(false);
			Frames(1);
			base.Dispose();
		}

		[Fact]
		public void LuaOpensFindsSwapsTogglesAndClosesViews()
		{
			var output = Prints(RunMain(Views + @"function main(app)
				M.Open(A)
				M.Open(B)
				print('focus', M.IsFocused(B), M.IsFocused('A'))
				print('find', M.Exist(A), M.Exist('B'), M.Get('A') ~= nil, M.Get(B) ~= nil, M.Exist('C'))
				M.OpenAndClose(C, A)
				print('swap', M.Exist(A), M.Exist(C), M.IsFocused(C))
				M.OpenOrClose(B)
				M.OpenOrClose(A)
				print('toggle', M.Exist(B), M.Exist(A))
				M.CloseAll(false)
			end"));
			Assert.Contains("open A\nopen B\nfocus\ttrue\tfalse\nfind\ttrue\ttrue\ttrue\ttrue\tfalse\n", output);
			// OpenAndClose(C, A) closes A before opening C, and C takes focus.
			Assert.Contains("close A\nopen C\nswap\tfalse\ttrue\ttrue\n", output);
			// OpenOrClose closes B because it is open, and opens A because it is not.
			Assert.Contains("close B\nopen A\ntoggle\tfalse\ttrue\n", output);
			Assert.Contains("close C\n", output);
			Frames(1);
			// Closed views leave the root only after a frame has passed.
			Assert.Equal(0, SparkViewManager.root.transform.childCount);
		}

		[Fact]
		public void FocusReturnsAfterCloseAndTheFlagsMaskCacheAndExclude()
		{
			RunMain(Views + @"function main(app)
				M.Open(A)
				M.Open(B, true)
				M.Close(B)
				print('back to A', M.IsFocused(A))
				M.Open(C, false, true)
				print('exclusive', M.Exist(A), M.IsFocused(C))
				M.Close(C, true)
				print('cached', M.Exist(C), M.Exist(C, true), M.Exist('C', true))
				M.Open(C)
			end");
			var output = Prints(Capture(() => Frames(1)));
			Assert.Contains("back to A\ttrue\n", output);
			// Open's third argument closes the other views, so A no longer exists.
			Assert.Contains("exclusive\tfalse\ttrue\n", output);
			// Close with true caches C, and Exist ignores a cached view unless its second argument
			// is true.
			Assert.Contains("cached\tfalse\ttrue\ttrue\n", output);
			var views = SparkViewManager.root.GetComponentsInChildren<SparkView>(true);
			// The last Open brings back the cached C, so it is the only view under the root,
			// active or not, and its onOpen runs again.
			Assert.Equal(new[] { "C" }, views.Select(v => v.viewName));
			Assert.Single(SparkViewManager.root.GetComponentsInChildren<SparkView>(false));
			Assert.Equal("open C\nclose C\nopen C\n", string.Concat(output.Split('\n').Where(l => l.EndsWith(" C")).Select(l => l + "\n")));
		}

		[Fact]
		public void AMaskedViewGetsAMaskInMaskColorBehindItsContent()
		{
			SparkViewManager.maskColor = new Color(1, 0, 0, 0.25f);
			RunMain(Views + "function main(app) M.Open(A, true) M.Open(B) end");
			var masked = SparkViewManager.Get("A");
			var mask = masked.transform.GetChild(0).GetComponent<Image>();
			// Open's second argument asks for a mask: it becomes the view's first child, tinted
			// with maskColor and sized to the view.
			Assert.Equal(new Color(1, 0, 0, 0.25f), mask.color);
			Assert.Equal(masked.GetComponent<RectTransform>().rect.size, mask.rectTransform.rect.size);
			Assert.Null(SparkViewManager.Get("B").GetComponentInChildren<Image>());
		}
	}
}
