/*
 * Tests Spark's EventDispatcher and Scheduler: listeners run by priority and then by insertion
 * order, removal works, the event target is set, and timeouts, intervals and per-frame updates are
 * driven by frames. The Lua test checks the same ordering through a socket's connect failure.
 */
using System.Collections.Generic;
using Spark;
using Xunit;

namespace Game.Tests
{
	public class SchedulerEventTests : LuaScene
	{
		[Fact]
		public void LuaListenersRunInPriorityOrderAndGoWhenRemoved()
		{
			// Connecting to a free port fails. On the first failure high (priority 5) runs before
			// low and last; last then removes high and reconnects once. The second failure runs
			// low and last, which prints done because the global done is now set.
			var output = RunMainUntil(@"function main(app)
				local socket = Spark.TCPSocket()
				local function low() print('low') end
				local function high() print('high') end
				local function last() print('last')
					socket:RemoveEventListener('connectFailed', high)
					if not socket:HasEventListener('connectFailed') then return end
					if done then print('done') return end
					done = true
					socket:Connect('127.0.0.1', " + LocalHttpServer.FreePort() + @")
				end
				socket:AddEventListener('connectFailed', low, 0)
				socket:AddEventListener('connectFailed', high, 5)
				socket:AddEventListener('connectFailed', last, 0)
				socket:Connect('127.0.0.1', " + LocalHttpServer.FreePort() + @")
			end", "done");
			Assert.Contains("high\nlow\nlast\nlow\nlast\ndone\n", output);
		}

		[Fact]
		public void DispatchFollowsPriorityThenInsertionOrderAndSetsTheTarget()
		{
			var target = new EventDispatcher();
			var dispatcher = new EventDispatcher(target);
			var calls = new List<string>();
			System.Action<SparkEvent> a = e => calls.Add("a"), b = e => calls.Add("b"), c = e => calls.Add("c");
			dispatcher.AddEventListener("x", a, 0);
			dispatcher.AddEventListener("x", b, 1);
			dispatcher.AddEventListener("x", c, 0);
			// Adding a again at priority 9 neither runs it twice nor moves it ahead of b.
			dispatcher.AddEventListener("x", a, 9);
			dispatcher.AddEventListener<SocketEvent>("x", e => calls.Add("socket " + e.type), -1);
			var evt = new SocketEvent("x");
			dispatcher.DispatchEvent(evt);
			Assert.Equal(new[] { "b", "a", "c", "socket x" }, calls);
			// The event's target is the dispatcher's constructor argument, not the dispatcher
			// itself.
			Assert.Same(target, evt.target);

			calls.Clear();
			dispatcher.RemoveEventListener("x", b);
			dispatcher.DispatchEvent(new SocketEvent("x"));
			// An event of another type reaches none of the "x" listeners.
			dispatcher.DispatchEvent(new SocketEvent("y"));
			Assert.Equal(new[] { "a", "c", "socket x" }, calls);
			dispatcher.RemoveEventListeners("x");
			Assert.False(dispatcher.HasEventListener("x"));
		}

		[Fact]
		public void SchedulerRunsTimeoutsIntervalsAndUpdatesOnFrames()
		{
			var calls = new List<string>();
			int timeout = Scheduler.Timeout(() => calls.Add("timeout"), 100);
			int interval = Scheduler.Interval(() => calls.Add("interval"), 50);
			int cancelled = Scheduler.Timeout(() => calls.Add("cancelled"), 10);
			System.Action update = () => calls.Add("update");
			Scheduler.Update(update);
			Scheduler.Update(update);
			// Removing by ref zeroes the caller's id.
			Scheduler.Remove(ref cancelled);
			Assert.Equal(0, cancelled);

			// Six frames of 0.02 s span 120 ms: the 100 ms timeout fires once, the 50 ms interval
			// three times, and update runs once per frame although it was registered twice.
			Frames(6, 0.02f);
			Assert.Equal(6, calls.FindAll(c => c == "update").Count);
			Assert.Equal(3, calls.FindAll(c => c == "interval").Count);
			Assert.Single(calls.FindAll(c => c == "timeout"));
			Assert.DoesNotContain("cancelled", calls);

			Scheduler.Remove(update);
			Scheduler.Remove(ref interval);
			calls.Clear();
			Frames(10, 0.02f);
			Assert.Empty(calls);
			Scheduler.Remove(ref timeout);
		}
	}
}
