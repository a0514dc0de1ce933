/*
 * Checks two UI parts in the scene that UiScene builds. The first is UIDepth, which puts a sorting
 * order either on its own Canvas or on the Renderers below it. The second is EventTriggerListener,
 * set up from Lua. Each test builds its objects, runs frames or calls pointer handlers directly,
 * then destroys what it made.
 */
using EventSystem;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class UiPartTests : UiScene
	{
		[Fact]
		public void UIDepthSortsItsCanvasOrItsChildRenderers()
		{
			var ui = new GameObject("ui").AddComponent<UIDepth>();
			ui.order = 5;
			var world = new GameObject("world");
			// The object stays inactive until configured, so isUI and order are already set when
			// the component first runs.
			world.SetActive(false);
			var depth = world.AddComponent<UIDepth>();
			depth.isUI = false;
			depth.order = 3;
			var child = new GameObject("sprite");
			child.transform.SetParent(world.transform, false);
			var renderer = child.AddComponent<Renderer>();
			world.SetActive(true);
			// One frame lets both UIDepth components apply their orders: the UI one gets a Canvas
			// with override sorting at 5, and the world one sets its child Renderer to 3.
			Frames(1);
			var canvas = ui.GetComponent<Canvas>();
			Assert.True(canvas.overrideSorting);
			Assert.Equal(5, canvas.sortingOrder);
			Assert.Equal(3, renderer.sortingOrder);
			// SetSortingOrder takes effect at once, without waiting for a frame.
			ui.SetSortingOrder(9);
			depth.SetSortingOrder(8);
			Assert.Equal(9, canvas.sortingOrder);
			Assert.Equal(8, renderer.sortingOrder);
			Object.DestroyImmediate(ui.gameObject);
			Object.DestroyImmediate(world);

			var early = new GameObject("early");
			early.SetActive(false);
			var earlyCanvas = early.AddComponent<Canvas>();
			// This object is never activated, so the order reaches the existing Canvas straight
			// from SetSortingOrder.
			early.AddComponent<UIDepth>().SetSortingOrder(4);
			Assert.Equal(4, earlyCanvas.sortingOrder);
			Object.DestroyImmediate(early);
		}

		[Fact]
		public void LuaSetsAListenersClickAndAToggleButtonIsAToggle()
		{
			RunMain(@"function main(app) end
				function listen()
					local go = Spark.SparkTools.AddChild(nil)
					local listener = EventSystem.EventTriggerListener.Get(go)
					listener.onClick = function(target) print('clicked', target == go) end
					listener.onDown = {'+=', function() print('down') end}
					print('same', EventSystem.EventTriggerListener.Get(go) == listener, Spark.ToggleButton ~= nil)
					return go
				end");
			GameObject go = null;
			var output = Capture(() => go = (GameObject)CallLua("listen"));
			var listener = go.GetComponent<EventTriggerListener>();
			output = Capture(() =>
			{
				// The script assigned onClick directly and added onDown through the '+=' table
				// form; OnPointerUp has no handler, so nothing follows 'down'.
				listener.OnPointerClick(Pointer(0, 0));
				listener.OnPointerDown(Pointer(0, 0));
				listener.OnPointerUp(Pointer(0, 0));
			});
			Assert.Contains("same\ttrue\ttrue\nclicked\ttrue\ndown\n", output);
			// Get also accepts a Transform and returns the listener already on its object.
			Assert.Same(listener, EventTriggerListener.Get(go.transform));
			Object.DestroyImmediate(go);
		}
	}
}
