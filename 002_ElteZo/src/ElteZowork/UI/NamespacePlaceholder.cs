namespace ElteZowork.UI
{
    /// <summary>
    /// Holds this namespace, which YSDKCallbackMessage imports by using and takes nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
