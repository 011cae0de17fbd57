/*
 * Declares the attributes that begin a layout block on a member: vertical, horizontal, group, fold
 * group, foldout and scroll view. Each sets a distinct defaultOrder from 1010 to 1015. Each has a
 * matching End attribute whose defaultOrder is the same number negated, so the two can be paired
 * by value. The fold group and foldout variants also carry a title and a toggle flag, and the
 * scroll view carries a height.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class BeginFoldGroupAttribute : BaseDrawerAttribute
    {
        public string title { get; private set; }
        public bool toggle{get;set;}

        /// <summary>
        /// Chains to the full constructor with a null title, which becomes an empty string, and
        /// with toggle true.
        /// </summary>
        public BeginFoldGroupAttribute() : this (null, true)
        {
        }

        public BeginFoldGroupAttribute(bool toggle) : this (null, toggle)
        {
        }

        public BeginFoldGroupAttribute(string title, bool toggle = true)
        {
			// Null is stored as an empty string, so title never reads as null here;
			// BeginGroupAttribute below keeps a null title as it is.
			this.title = title ?? "";
            this.toggle = toggle;
            defaultOrder = 1013;
        }
    }
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class BeginFoldoutAttribute : BaseDrawerAttribute
    {
        public string title { get; private set; }
        public bool toggle{get;set;}

        public BeginFoldoutAttribute() :this(null, true)
        {

        }

        public BeginFoldoutAttribute(bool toggle) : this (null, toggle)
        {
        }
        public BeginFoldoutAttribute(string title, bool toggle = true)
        {
			this.title = title ?? "";
            this.toggle = toggle;
            defaultOrder = 1014;
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class BeginGroupAttribute : BaseDrawerAttribute
    {
        public string title{get;set;}
        public BeginGroupAttribute(string title = null)
        {
            this.title = title;
            defaultOrder = 1012;
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class BeginHorizontalAttribute : BaseDrawerAttribute
    {
        public BeginHorizontalAttribute()
        {
            defaultOrder = 1011;
        }
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class BeginScrollViewAttribute : BaseDrawerAttribute
    {
        /// <summary>
        /// The height goes to the inherited height member; among the Begin attributes only this one
        /// sets it.
        /// </summary>
        public BeginScrollViewAttribute(int height)
        {
            this.height = height;
            defaultOrder = 1015;
        }
    }
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class BeginVerticalAttribute : BaseDrawerAttribute
    {
        public BeginVerticalAttribute()
        {
            defaultOrder = 1010;
        }
    }

    
}
