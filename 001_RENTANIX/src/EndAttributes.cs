/*
 * Declares the attributes that end the layout blocks begun by the Begin attributes, one for each
 * kind. They derive from OrderAttribute rather than BaseDrawerAttribute and take no arguments.
 * Each sets defaultOrder to the negative of its Begin counterpart's value, from -1010 for vertical
 * to -1015 for scroll view, so a Begin and End pair match by absolute value and differ by sign.
 */
using UnityEngine;
using System;

namespace RENTANIX
{

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class EndFoldGroupAttribute : OrderAttribute
    {
        public EndFoldGroupAttribute()
        {
            // Kept as the negation of BeginFoldGroupAttribute's 1013; change both together to keep
            // the pair matched by value.
            defaultOrder = -1013;
        }
    }
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class EndFoldoutAttribute : OrderAttribute
    {
        public EndFoldoutAttribute()
        {
            defaultOrder = -1014;
        }
    }
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class EndGroupAttribute : OrderAttribute
    {
        public EndGroupAttribute()
        {
            defaultOrder = -1012;
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class EndHorizontalAttribute : OrderAttribute
    {
        public EndHorizontalAttribute()
        {
            defaultOrder = -1011;
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class EndVerticalAttribute : OrderAttribute
    {
        public EndVerticalAttribute()
        {
            defaultOrder = -1010;
        }
    }
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class EndScrollViewAttribute : OrderAttribute
    {
        public EndScrollViewAttribute()
        {
            // Pairs with BeginScrollViewAttribute's 1015, the highest value in either set.
            defaultOrder = -1015;
        }
    }

   
}
