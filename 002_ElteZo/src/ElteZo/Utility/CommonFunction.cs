namespace ElteZo.Utility
{
    /// <summary>
    /// Helper class bound to Lua for the game's scripts; the framework calls none of its members.
    /// </summary>
    public static class CommonFunction
    {
    }
}
