namespace RENTANIX
{
	/// <summary>
	/// 按比例缩放的方式
	/// </summary>
	public enum ScaleSizeType
	{
		None,  //不缩放
		PerfectSize,  //取边框大小
		ShowAll,  //完整显示在边框内
		FillAll,  //铺满边框
		Width,  //按宽度
		Height,  //按高度
	}
}
