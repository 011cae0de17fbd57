/*
 * A parameterless marker derived from BasePropertyAttribute that holds no data, so only its
 * presence on a field, property or method matters.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public class ShowInInspectorAttribute : BasePropertyAttribute
    {
        public ShowInInspectorAttribute()
        {
        }
    }
}
