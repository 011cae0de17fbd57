namespace RENTANIX
{
	/// <summary>
	/// 数字滚动方向
	/// </summary>
	public enum ScrollNumberGrowType
	{
		Up,  //增大时向上滚动
		Down,  //增大时向下滚动
	}
}
