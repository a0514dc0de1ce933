/*
 * Plain holder of three string fields that default to null.
 */
namespace Assets.Scripts.Game.Config.App
{
	public class IosStateClass
	{
		public string checkServerUrl;
		public string checkVersion;
		public string isCheck;
	}
}
