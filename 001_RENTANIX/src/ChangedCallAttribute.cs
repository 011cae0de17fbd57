/*
 * Marks a field, and only a field, with a member name tied to changes of that field.
 * executeInEditMode starts true, and only the two-argument constructor can set it false;
 * isTargetObject comes from a named argument.
 */
using System;

namespace RENTANIX
{
	[AttributeUsage (AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public class ChangedCallAttribute : Attribute
	{
        public string memberName { get; private set; }
		public bool isTargetObject;

		public bool executeInEditMode = true;

        public ChangedCallAttribute()
        {
        }

        public ChangedCallAttribute(string memberName)
        {
            this.memberName = memberName;
        }
        public ChangedCallAttribute(string memberName, bool executeInEditMode)
        {
            this.memberName = memberName;
			this.executeInEditMode = executeInEditMode;
        }
    }
}
