/*
 * Adds Main as the host would, runs two frames, then pauses and quits through PlayerLoop and
 * checks that the ApplicationPause and ApplicationQuit callbacks were called.
 */
using Assets.Game.Scripts;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests : Scene
	{
		[Fact]
		public void HostPathCreatesMainAndQuitAndPauseReachIt()
		{
			var main = new GameObject("Main").AddComponent<Main>();
			bool quit = false, paused = false;
			main.ApplicationQuit = () => quit = true;
			main.ApplicationPause = p => paused = p;
			Frames(2);
			PlayerLoop.Pause(true);
			Quit();
			Assert.True(paused);
			Assert.True(quit);
			Object.DestroyImmediate(main.gameObject);
		}
	}
}
