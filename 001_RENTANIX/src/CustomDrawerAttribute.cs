/*
 * Class-level marker that records the Type passed to its constructor and exposes it read-only
 * through the attribte property.
 */
namespace RENTANIX
{

/// <summary>
/// 自定义绘制器的标记。
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
public class CustomDrawerAttribute : System.Attribute
{
    public CustomDrawerAttribute(System.Type attribte)
    {
        this.attribte = attribte;
    }

    public System.Type attribte
    {
        get;
        private set;
    }
}
}
