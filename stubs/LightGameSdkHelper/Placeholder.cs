// Stand-in for the SDK's global LightGameSdkHelper namespace, which FenvaDex/Union/GameSettingsFunctionScript
// imports by `using` but takes nothing from (its calls go to FenvaDex.Union.LightGameSDK). A namespace
// cannot be declared empty, so this placeholder type holds it.
namespace LightGameSdkHelper
{
	internal static class NamespacePlaceholder
	{
	}
}
