/*
 * Abstract layer over BaseDrawerAttribute that adds a public order value, settable as a named
 * argument, alongside the defaultOrder it inherits from OrderAttribute.
 */
namespace RENTANIX
{

/// <summary>
/// 作为 BaseEditor 的修饰器存在的BaseAttribute基类。即非AttribteDrawer(无需窗口)类的Attribute
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Field | System.AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
public abstract class BasePropertyAttribute : BaseDrawerAttribute
{
    public int order
    {
        get;
        set;
    }
}

}
