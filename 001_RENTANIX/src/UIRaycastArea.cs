namespace RENTANIX
{
	/// <summary>
	/// 不绘制的射线检测区域（锁屏、触摸关闭的点击区域）。
	/// The same job as NonDrawingGraphic of 002_ElteZo, so it is that graphic under RENTANIX's name.
	/// </summary>
	public class UIRaycastArea : NonDrawingGraphic
	{
	}
}
