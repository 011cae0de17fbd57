namespace ElteZo.View
{
    /// <summary>
    /// Holds this namespace, which MapGridState imports by using and takes nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
