/*
 * Declares five parameterless marker attributes for fields, properties and methods. None of them
 * carries data of its own, so only its presence on a member counts. Two derive from
 * BasePropertyAttribute, one from BaseDrawerAttribute and two straight from Attribute, so code
 * that looks members up by one of those base types sees only its own subset.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public sealed class DisplayAsStringAttribute : BasePropertyAttribute
    {
        public DisplayAsStringAttribute()
        {
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public sealed class DisplayAsTitleAttribute : BasePropertyAttribute
    {
        public DisplayAsTitleAttribute()
        {
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public sealed class HidePropertyAttribute : Attribute
    {
        public HidePropertyAttribute()
        {
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public class ReadOnlyAttribute : Attribute
    {
        public ReadOnlyAttribute()
        {
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public class SerializedObjectAttribute : BaseDrawerAttribute
    {
        public SerializedObjectAttribute()
        {
        }
    }
}
