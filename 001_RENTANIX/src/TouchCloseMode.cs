namespace RENTANIX
{
	/// <summary>
	/// 触摸关闭的判断方式
	/// </summary>
	public enum TouchCloseMode
	{
		Any,  //任意位置
		Self,  //自身或子物体
		UnSelf,  //自身以外
		UnderSelf,  //穿过其他界面点到自身下方
	}
}
