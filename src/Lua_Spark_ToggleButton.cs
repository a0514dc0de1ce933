/// <summary>
/// Registers Spark.ToggleButton for Lua with no members and no constructor, parented to
/// UnityEngine.UI.Toggle.
/// </summary>
public class Lua_Spark_ToggleButton : SLua.LuaObject {
	public Lua_Spark_ToggleButton() {}

	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "Spark.ToggleButton");
		SLua.LuaObject.createTypeMetatable(l, null, typeof(Spark.ToggleButton),typeof(UnityEngine.UI.Toggle));
	}
}
