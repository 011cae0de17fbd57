namespace RENTANIX
{
	/// <summary>
	/// 提示框类型
	/// </summary>
	public enum InfoBoxType
	{
	}
}
