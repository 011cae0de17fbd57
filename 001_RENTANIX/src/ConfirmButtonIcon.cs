namespace RENTANIX
{
	/// <summary>
	/// 按钮图标，名字对应图标节点名
	/// </summary>
	public enum ConfirmButtonIcon
	{
		None,
	}
}
