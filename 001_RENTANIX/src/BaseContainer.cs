namespace RENTANIX
{
	/// <summary>
	/// 容器界面的基类（弹出面板等）
	/// </summary>
	public class BaseContainer : GBehaviour
	{
	}
}
