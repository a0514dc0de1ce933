/*
 * Maps each background music type to a resource path, held as fields on one lazily created shared
 * object; enum members and path fields share names, and Default and MainCity use the same path.
 */
namespace Assets.Scripts.Core.Audio
{
	public class BackgroundAudioDefine
	{
		public enum AudioBackgroundSoundType
		{
			None	 = 0,
			Default = 1,
			LogIn = 2,
			MainCity = 3,
			OnBattle = 4,
			OnRaidFace = 5,
			OnWorldMap = 6,
			OnOther = 7
		}
		
		public string None = string.Empty;
		public string Default = "music/music_city";
		public string LogIn = "music/music_login";
		public string MainCity = "music/music_city";
		public string OnBattle = "music/music_countrybattle";
		public string OnRaidFace = "music/music_raidface";
		public string OnWorldMap = "music/music_raidbattle";
		public string OnOther    = "music/music_farmland";
		
		/// <summary>
		/// Stays null until the first Singleton read creates it; the private constructor makes that
		/// getter the only way to get an instance.
		/// </summary>
		static BackgroundAudioDefine m_Instance;
		
		private BackgroundAudioDefine(){}
		
		public static BackgroundAudioDefine Singleton
		{
			get
			{
				if (m_Instance == null) {
					m_Instance = new BackgroundAudioDefine ();
				}
				return m_Instance;
			}	
		}
	}
}
