/*
 * Marks a member to be drawn as a button, naming a caption, a member name or both, with optional
 * width and height written to inherited members. Several instances may be placed on one member,
 * and they are inherited.
 */
using System;
using UnityEngine;

namespace RENTANIX
{
    [AttributeUsage ( AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class ButtonAttribute : BasePropertyAttribute
    {
        public string name{get;set;}
        public string memberName{get;set;}
        public string icon;
        
        public string curstomIcon;
        public string style;

        public ButtonAttribute()
        {
        }
        public ButtonAttribute(int width, int hieght)
        {
            this.width = width;
            this.height = hieght;
        }
        public ButtonAttribute(string name, int width = 0, int hieght = 0)
        {
            // A name ending in "()" is taken as a member name: "Reset()" gives memberName "Reset"
            // and leaves name null. A null name throws at EndsWith.
            if (name.EndsWith("()"))
            {
                this.memberName = name.Substring(0, name.LastIndexOf("()"));
            }
            else
            {
                this.name = name;
            }

            this.width = width;
            this.height = hieght;
        }
        public ButtonAttribute(string name,string memberName, int width = 0, int hieght = 0)
        {
            this.name = name;
            this.memberName = memberName;
            this.width = width;
            this.height = hieght;
        }
    }
}
