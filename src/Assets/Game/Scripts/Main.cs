using System;
using System.IO;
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
