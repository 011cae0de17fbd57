namespace ElteZo.Util
{
    /// <summary>
    /// Holds this namespace, which Item/PopLayout and Item/NetImageView import by using and take nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
