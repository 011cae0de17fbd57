/*
 * Has the same shape as EnableIfAttribute: a member name, an expected value and a not flag that
 * starts false, with both the name and the value null after the parameterless constructor.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class ShowIfAttribute : Attribute
    {
        public string memberName{get; set;}
        public object value{get;set;}
        public bool not{ get; set;}

        public ShowIfAttribute()
        {
        }
        public ShowIfAttribute(string memberName)
        {
            this.memberName = memberName;
            // A lone member name implies an expected value of true.
            this.value = true;
        }
        public ShowIfAttribute(string memberName, object value)
        {
            this.memberName = memberName;
            this.value = value;
        }
    }
}
