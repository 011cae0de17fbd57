namespace RENTANIX
{
	/// <summary>
	/// 警告框类型，名字对应图标节点名
	/// </summary>
	public enum AlertType
	{
		None,
	}
}
