namespace MessagePackAsset
{
    /// <summary>
    /// Holds this namespace, which ChannelEnum imports by using and takes nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
