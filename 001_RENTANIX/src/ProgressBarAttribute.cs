/*
 * Has no constructor, so every setting comes from named arguments; the range defaults to 0 through
 * 1, and isPrefix defaults to true.
 */
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ProgressBarAttribute : BasePropertyAttribute
    {
        public string label;
        public float minValue;
        public float maxValue = 1.0f;
		public string barColor;
		public string bgColor;
		public string textColor;
		public ProgressBarStyle barStyle;
        public bool isPrefix = true;
    }
}
