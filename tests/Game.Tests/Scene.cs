using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Base of the tests: gives the engine stand-in its data folders, as the host does, and runs
	/// frames through the stand-in's frame step.
	/// </summary>
	public abstract class Scene : IDisposable
	{
		protected readonly string m_Data;

		protected Scene()
		{
			m_Data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_Data);
			Application.dataPath = m_Data;
			Application.persistentDataPath = Path.Combine(m_Data, "Persistent");
			Application.streamingAssetsPath = Path.Combine(m_Data, "StreamingAssets");
			Application.temporaryCachePath = Path.Combine(m_Data, "Cache");
		}

		/// <summary>Removes the data folder; a file a worker thread still holds leaves it in place.</summary>
		public virtual void Dispose()
		{
			try
			{
				Directory.Delete(m_Data, true);
			}
			catch (IOException)
			{
			}
		}

		/// <summary>
		/// Sends the quit message, as the host does at its end. The test process lives on, so
		/// SparkTools' quitting flag is put back for the tests after this one.
		/// </summary>
		protected static void Quit()
		{
			PlayerLoop.Quit();
			typeof(Spark.SparkTools).GetField("m_Quiting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		}

		/// <summary>Runs frames until the condition holds, waiting for real sockets between them.</summary>
		protected static void FramesUntil(Func<bool> condition, float seconds = 10)
		{
			var deadline = DateTime.UtcNow.AddSeconds(seconds);
			while (!condition())
			{
				Assert.True(DateTime.UtcNow < deadline, "timed out");
				PlayerLoop.Step(1f / 60);
				System.Threading.Thread.Sleep(5);
			}
		}

		protected static void Frames(int count, float deltaTime = 1f / 60)
		{
			for (int i = 0; i < count; i++)
				PlayerLoop.Step(deltaTime);
		}
	}
}
