/*
 * Shared enums and a static for platform, operating system, quality level, SDK and locale;
 * SettingLevelEnum numbers implicitly from AUTO = 0 to ULTRA = 4.
 */
using UnityEngine;
namespace Constant {
	public class AppConstant
	{
		
		
		public enum PlatformID
		{
			NONE = 0,
			GOOGLE_PLAY = 1,
			APP_STORE = 2,
			WINDOWSPHONE_STORE = 3,
			KUAIKE = 4,
			XIAOMI = 5
			
		}
		
		public enum OSTYPE
		{
			NONE = 0,
			WIN32 = 1,
			MAC = 2,
			ANDROID = 3,
			IOS = 4,
			WP = 5
		}
		public enum SettingLevelEnum
		{
			AUTO,
			LOW,
			MEDIUM,
			HIGH,
			ULTRA
		}
		/// <summary>
		/// A static field, not a constant, starting as WIN32.
		/// </summary>
		public static OSTYPE OS = OSTYPE.WIN32;

		public enum SDKType
		{
			None,
			qihu360,
			qq
		}

		public class LocaleInfo
		{
			public enum Language
			{
				None,
				zh_CN,
				zh_TW,
				en_US,
				ko_KR,
				ja_JP
			}

			public enum Locale
			{
				None,
				CN,
				TW,
				US,
				KR,
				JP
			}
		}
	}
}
