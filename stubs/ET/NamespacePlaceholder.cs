// Stand-in for the ET framework's namespace ET, which ElteZo/SystemManager imports by `using` and takes nothing
// from. A namespace cannot be declared empty, so this placeholder type holds it.
namespace ET
{
	internal static class NamespacePlaceholder
	{
	}
}
