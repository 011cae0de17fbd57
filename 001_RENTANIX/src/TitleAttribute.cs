/*
 * Carries a title label and an optional style name, which is null when omitted. Both are fixed at
 * construction because their setters are private.
 */
using System;
using UnityEngine;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public class TitleAttribute : BaseDrawerAttribute
    {
        public string label{get;private set;}
        public string style{get;private set;}

        public TitleAttribute(string label, string style = null)
        {
            this.label = label;
            this.style = style;
        }
    }
}
