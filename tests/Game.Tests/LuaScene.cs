using System;
using System.IO;
using Assets.Game.Scripts;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	/// <summary>
	/// Runs a main.lua through Main, as the host does, and gives what it printed and logged.
	/// </summary>
	public abstract class LuaScene : Scene
	{
		protected Main m_Main;
		readonly StringWriter m_Output = new StringWriter();

		protected string RunMain(string script, int frames = 1)
		{
			StartMain(script);
			return Capture(() => Frames(frames));
		}

		/// <summary>Runs the script, then frames until it has printed the marker.</summary>
		protected string RunMainUntil(string script, string marker)
		{
			StartMain(script);
			return Capture(() => FramesUntil(() => m_Output.ToString().Contains(marker)));
		}

		void StartMain(string script)
		{
			var folder = Path.Combine(Application.dataPath, "Lua");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "main.lua"), script);
			m_Main = new GameObject("Main").AddComponent<Main>();
		}

		public override void Dispose()
		{
			if (m_Main != null)
				Object.DestroyImmediate(m_Main.gameObject);
			base.Dispose();
		}

		/// <summary>Calls a global function of the script that Main runs, and gives its result.</summary>
		protected object CallLua(string function, params object[] args)
		{
			var svr = (SLua.LuaSvr)typeof(Main).GetField("m_LuaSvr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_Main);
			return svr.luaState.getFunction(function).call(args);
		}

		protected string Capture(Action action)
		{
			TextWriter output = Console.Out, error = Console.Error;
			Console.SetOut(m_Output);
			Console.SetError(m_Output);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(output);
				Console.SetError(error);
			}
			return m_Output.ToString().Replace("\r\n", "\n");
		}
	}
}
