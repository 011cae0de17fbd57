/*
 * Abstract root attribute holding defaultOrder, which only subclasses can set; the subclasses here
 * redeclare AttributeUsage with Inherited = false.
 */
namespace RENTANIX
{

/// <summary>
/// 排序顺序的Attribute基类。
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Field | System.AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
public abstract class OrderAttribute : System.Attribute
{
    /// <summary>
    /// 默认排序，用于排序失败需要默认顺序的时候。
    /// </summary>
    public int defaultOrder
    {
        get;
        protected set;
    }
}

}
