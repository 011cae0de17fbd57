/*
 * Configures a drop-down for a field or property from either a single option object or a values
 * array with optional parallel display strings, plus an isTextStyle flag.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ComboboxAttribute : BasePropertyAttribute
    {
		public object option;
		public bool isTextStyle;
		public string[] displays;
		public object[] values;
		public ComboboxAttribute(bool isTextStyle = false)
		{
            this.isTextStyle = isTextStyle;
		}
		/// <summary>
		/// A string argument binds to this overload rather than the object one, but both store into
		/// the same option field; an object[] argument goes to the values overloads instead.
		/// </summary>
		public ComboboxAttribute(string option, bool isTextStyle = false)
		{
			this.option = option;
			this.isTextStyle = isTextStyle;
		}
        public ComboboxAttribute(object[] values, bool isTextStyle = false)
        {
            this.values = values;
			this.isTextStyle = isTextStyle;
        }
		public ComboboxAttribute(object option, bool isTextStyle = false)
        {
            this.option = option;
			this.isTextStyle = isTextStyle;
        }
        public ComboboxAttribute(object[] values, string[] displays, bool isTextStyle = false)
        {
            this.values = values;
            this.displays = displays;
			this.isTextStyle = isTextStyle;
        }
    }
}
