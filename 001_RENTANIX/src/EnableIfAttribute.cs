/*
 * Holds a condition as a member name, an expected value and a not flag that starts false. The
 * parameterless constructor leaves both the name and the value null.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class EnableIfAttribute : Attribute
    {
        public string memberName{get; set;}
        public object value{get;set;}
        public bool not{ get; set;}

        public EnableIfAttribute()
        {
        }
        public EnableIfAttribute(string memberName)
        {
            this.memberName = memberName;
            // With only a member name given, the expected value is true.
            this.value = true;
        }
        public EnableIfAttribute(string memberName, object value)
        {
            this.memberName = memberName;
            this.value = value;
        }
    }
}
