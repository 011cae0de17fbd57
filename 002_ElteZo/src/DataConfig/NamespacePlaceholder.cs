namespace DataConfig
{
    /// <summary>
    /// Holds this namespace, which ElteZo/UIOverlay imports by using and takes nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
