/*
 * Attaches a description string to any kind of target, with an optional extra value.
 * DescriptionValue has a private setter and a protected getter, so only subclasses can read it.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.All)]
    public class DescriptionAttribute : Attribute
    {
        public string Description { get; private set; }
        protected object DescriptionValue { get; private set; }

        public DescriptionAttribute(string Description)
        {
            this.Description = Description;
        }

        public DescriptionAttribute(string Description, object DescriptionValue)
        {
            this.Description = Description;
            this.DescriptionValue = DescriptionValue;
        }
    }
}
