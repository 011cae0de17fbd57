namespace GameFrameLua
{
    /// <summary>
    /// Named for Lua: YMLuaBinder registers this class and its nested Invok type; no C# code calls
    /// members of either.
    /// </summary>
    public class LuaJavaInvoker
    {
        public class Invok
        {
        }
    }
}
