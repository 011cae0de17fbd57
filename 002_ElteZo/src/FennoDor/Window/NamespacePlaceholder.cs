namespace FennoDor.Window
{
    /// <summary>
    /// Holds this namespace, which MelteNo/GameApplication and MelteNo/Transition import by using and take nothing from.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
