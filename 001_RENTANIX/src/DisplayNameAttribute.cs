/*
 * Carries a display name for a member: displayName is fixed by the constructor, while width and
 * color can only come from named arguments and otherwise stay 0 and null.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public class DisplayNameAttribute: Attribute
    {
        public int width{ get; set;}
        public string color{ get; set;}
        public string displayName{get;private set;}

        public DisplayNameAttribute(string displayName)
        {
            this.displayName = displayName;
        }
    }
}
