/*
 * Returns key formatted with args when any are given, else key unchanged.
 */
namespace Spark
{
	[SLua.CustomLuaClass]
	public static class i18n
	{
		public static string _(string key, params object[] args)
		{
			return args.Length > 0 ? string.Format(key, args) : key;
		}
	}
}
