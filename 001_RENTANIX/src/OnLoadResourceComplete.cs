namespace RENTANIX
{
	/// <summary>
	/// 加载资源完成的回调，isError为true表示加载出错
	/// </summary>
	public delegate void OnLoadResourceComplete(string path, UnityEngine.Object obj, bool isError);
}
