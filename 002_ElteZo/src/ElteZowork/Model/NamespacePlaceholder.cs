namespace ElteZowork.Model
{
    /// <summary>
    /// Holds this namespace, which YSDK and SDKCallbackMessage import by using and take nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
