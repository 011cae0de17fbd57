namespace RENTANIX
{
	/// <summary>
	/// 检查的时机
	/// </summary>
	public enum TriggerCheckType
	{
		Update,
		FixedUpdate,
		LateUpate,
	}
}
