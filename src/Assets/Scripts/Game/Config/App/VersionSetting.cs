/*
 * Plain data for app and asset version settings, with the nested AppVersionClass grouping bundle
 * and update fields; LOCAL_PATH is a static, changeable file name.
 */
namespace Assets.Scripts.Game.Config.App
{
	public class VersionSetting
	{	
		public static string LOCAL_PATH = "version.txt";

		/// <summary>
		/// Created with each instance, so AppVersion starts non-null.
		/// </summary>
		public AppVersionClass AppVersion = new AppVersionClass ();
		public string Locale;
		public int PlatformType;
		public string EvmerioCenter;
		public string OfficialSiteAddress;
		public string PayAddress;
		public string AssetBaseUrl;


			public class AppVersionClass
			{
				public string bundleID;
				public bool forceUpdate;
				public string updateInfo;
				public int assetsVerion;
				public bool assetsForceUpdate;
				public string assetsUpdateInfo;
				public string rechargeType;
				public string version;
				public string updateUrl;
			}
		
	}
}
