namespace RENTANIX
{
	/// <summary>
	/// ShowHideComponent._isShow的取值（int）
	/// </summary>
	public enum ShowState
	{
		Hide = 0,  //还没有显示过
		Show = 1,  //显示
	}
}
