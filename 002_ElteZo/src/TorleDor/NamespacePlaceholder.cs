namespace TorleDor
{
    /// <summary>
    /// Holds this namespace, which MelteNo/GameApplication imports by using and takes nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
