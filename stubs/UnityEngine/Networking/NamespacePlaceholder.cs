// Stand-in for UnityEngine.Networking's namespace, which MelteNo/MelteNoSystem imports by `using` and takes nothing
// from. A namespace cannot be declared empty, so this placeholder type holds it.
namespace UnityEngine.Networking
{
	internal static class NamespacePlaceholder
	{
	}
}
