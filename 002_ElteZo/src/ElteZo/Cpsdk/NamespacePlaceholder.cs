namespace ElteZo.Cpsdk
{
    /// <summary>
    /// Holds this namespace, which MelteNo/LogHandler imports by using and takes nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
