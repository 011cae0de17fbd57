/*
 * Holds two labels, which default to "Key" and "Value" unless named arguments set them.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class DictionaryAttribute : BasePropertyAttribute
    {
        public string keyLabel = "Key";
        public string valueLabel = "Value";

        public DictionaryAttribute()
        {
        }
    }
}
