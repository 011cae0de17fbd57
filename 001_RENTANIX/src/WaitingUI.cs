namespace RENTANIX
{
	/// <summary>
	/// 等待界面，GUIManager.ShowWaiting显示，text为当前等待的提示
	/// </summary>
	public class WaitingUI : TextUI
	{
	}
}
