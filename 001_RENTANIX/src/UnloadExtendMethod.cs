namespace RENTANIX
{
	/// <summary>
	/// 卸载资源的方法
	/// </summary>
	public delegate void UnloadExtendMethod(UnityEngine.Object obj);
}
