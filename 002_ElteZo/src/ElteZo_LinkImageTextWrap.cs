/*
 * Registers LinkImageText with Lua under base ImageText, adding no members.
 */
using LuaInterface;

public class ElteZo_LinkImageTextWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.LinkImageText), typeof(ElteZo.Item.ImageText));
		L.EndClass();
	}
}
