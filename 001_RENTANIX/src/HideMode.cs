namespace RENTANIX
{
	/// <summary>
	/// 隐藏时的动作
	/// </summary>
	public enum HideMode
	{
		/// <summary>
		/// Values follow declaration order, so reordering changes what any stored number means.
		/// </summary>
		None,  //不处理
		Disable,  //SetActive(false)
		AddPool,  //放回对象池
		Destory,  //销毁
	}
}
