/*
 * Lists the value kinds a serializable property can hold, from numbers and vectors to strings,
 * objects and curves.
 */
namespace RENTANIX
{
	/// <summary>
	/// 可序列化属性的值类型
	/// </summary>
	public enum SerializablePropertyType
	{
		Int,
		Float,
		Boolean,
		Color,
		Color32,
		Vector2,
		Vector3,
		Vector4,
		Rect,
		Bounds,
		Quaternion,
		LayerMask,
		String,
		Object,
		AnimationCurve,
	}
}
