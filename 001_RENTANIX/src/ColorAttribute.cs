/*
 * Holds color strings for a member: the one-argument constructor fills only color, while backColor
 * and textColor come from named arguments.
 */
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public sealed class ColorAttribute : Attribute
	{
		public string backColor;
		public string textColor;
		public string color;

		public ColorAttribute()
		{
		}
		public ColorAttribute(string color)
		{
			this.color = color;
		}
	}
}
