namespace RENTANIX
{
	/// <summary>
	/// 加载资源进度的回调，progress为0到1
	/// </summary>
	public delegate void OnLoadResourceProgress(string path, float progress);
}
