namespace ElteZo.Core
{
    /// <summary>
    /// Holds this namespace, which FennoDor/PopPanel/DialogUtils imports by using and takes nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
