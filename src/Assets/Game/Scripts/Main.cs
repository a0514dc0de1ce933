using System;
using System.IO;
using SLua;
using UnityEngine;

namespace Assets.Game.Scripts
{
	/// <summary>
	/// The behaviour the engine starts. Lua sets ApplicationPause and ApplicationQuit, which run on
	/// the engine's pause and quit messages.
	/// </summary>
	public class Main : MonoBehaviour
	{
		public Action<bool> ApplicationPause;
		public Action ApplicationQuit;

		[SerializeField] bool m_IsDev;

		LuaSvr m_LuaSvr;

		public bool isEditor
		{
			get { return Application.isEditor; }
		}

		public bool isIOS
		{
			get { return Application.platform == RuntimePlatform.IPhonePlayer; }
		}

		public bool isAndroid
		{
			get { return Application.platform == RuntimePlatform.Android; }
		}

		public bool isDev
		{
			get { return m_IsDev; }
		}

		public NetworkReachability internetReachability
		{
			get { return Application.internetReachability; }
		}

		/// <summary>The folder the game's Lua scripts are loaded from.</summary>
		public string filepath
		{
			get { return Path.Combine(Application.dataPath, "Lua"); }
		}

		/// <summary>Starts Lua with every binding and runs the game's main.lua from filepath.</summary>
		void Start()
		{
			var script = Path.Combine(filepath, "main.lua");
			if (!File.Exists(script))
			{
				Debug.Log("No main.lua in " + filepath + "; Lua is not started.");
				return;
			}
			m_LuaSvr = new LuaSvr(filepath);
			m_LuaSvr.start(script, this);
		}

		void OnApplicationPause(bool paused)
		{
			if (ApplicationPause != null)
				ApplicationPause(paused);
		}

		void OnApplicationQuit()
		{
			if (ApplicationQuit != null)
				ApplicationQuit();
		}
	}
}
