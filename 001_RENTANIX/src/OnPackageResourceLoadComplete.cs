namespace RENTANIX
{
	/// <summary>
	/// 资源包全部加载完成的回调，objs与加载路径一一对应
	/// </summary>
	public delegate void OnPackageResourceLoadComplete(UnityEngine.Object[] objs);
}
