/*
 * Abstract attribute base that carries drawing settings as named arguments: a color string, enable
 * and show conditions each given as a member name plus an expected value (both values default to
 * true), an indent level, a width and a height.
 */
namespace RENTANIX
{

/// <summary>
/// 具有绘制效果的Attribute基类。
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Field | System.AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
public abstract class BaseDrawerAttribute : OrderAttribute
{
    public object enableIfValue = true;
    public object showIfValue = true;
    public string color
    {
        get;
        set;
    }

    public string enableIfMember
    {
        get;
        set;
    }

    public string showIfMember
    {
        get;
        set;
    }

    public int indentLevel
    {
        get;
        set;
    }

    public int width
    {
        get;
        set;
    }

    public int height
    {
        get;
        set;
    }
}

}
