namespace RENTANIX
{
	/// <summary>
	/// 提示信息类型，名字对应图标节点名
	/// </summary>
	public enum MessageType
	{
		None,
	}
}
