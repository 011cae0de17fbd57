namespace RENTANIX
{
	/// <summary>
	/// 进度条样式
	/// </summary>
	public enum ProgressBarStyle
	{
	}
}
