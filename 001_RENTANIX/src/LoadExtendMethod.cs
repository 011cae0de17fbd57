namespace RENTANIX
{
	/// <summary>
	/// 同步加载资源的方法
	/// </summary>
	public delegate UnityEngine.Object LoadExtendMethod(string path, System.Type type);
}
