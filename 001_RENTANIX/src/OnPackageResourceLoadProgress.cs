namespace RENTANIX
{
	/// <summary>
	/// 资源包加载进度的回调，progress为所有资源进度的平均值
	/// </summary>
	public delegate void OnPackageResourceLoadProgress(float progress);
}
