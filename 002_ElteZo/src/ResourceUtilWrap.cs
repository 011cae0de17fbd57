/*
 * Registers ResourceUtil in Lua under Object, with no members exposed.
 */
using LuaInterface;

public class ResourceUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ResourceUtil), typeof(System.Object));
		L.EndClass();
	}
}
