namespace RENTANIX
{
	/// <summary>
	/// 触摸检查的输入
	/// </summary>
	public enum TouchTrigger
	{
		Down,  //按下
		Up,  //抬起
	}
}
