/*
 * Attaches an info string to a class; Inherited = true lets lookups that follow inheritance find
 * it on subclasses.
 */
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class SummaryAttribute : Attribute
    {
		public string info { get; private set; }

		public SummaryAttribute(string info)
		{
			this.info = info;
		}
    }
}
