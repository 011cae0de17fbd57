/*
 * Parameterless marker attribute built on BasePropertyAttribute, applicable once to a method,
 * field or property.
 */
namespace RENTANIX
{

[System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Field | System.AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
public class ArrayAttribute : BasePropertyAttribute
{
    public ArrayAttribute()
    {
    }
}

}
