namespace RENTANIX
{
	/// <summary>
	/// 放入对象池时需要清理的对象，PoolManager在回收时调用Clear
	/// </summary>
	public interface IClearInPool
	{
		void Clear();
	}
}
