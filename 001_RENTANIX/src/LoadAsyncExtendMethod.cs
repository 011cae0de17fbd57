namespace RENTANIX
{
	/// <summary>
	/// 异步加载资源的方法（协程），加载中回调onLoadProgress，完成后回调onLoadComplete
	/// </summary>
	public delegate System.Collections.IEnumerator LoadAsyncExtendMethod(string path, OnLoadResourceComplete onLoadComplete, OnLoadResourceProgress onLoadProgress, System.Type type);
}
