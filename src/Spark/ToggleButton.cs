namespace Spark
{
	/// <summary>
	/// A Toggle that Lua knows by this name.
	/// </summary>
	[SLua.CustomLuaClass]
	public class ToggleButton : UnityEngine.UI.Toggle
	{
	}
}
