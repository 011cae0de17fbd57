/*
 * An attribute that holds one object name string, set through its constructor.
 */
using System;using UnityEngine;

namespace ElteZo
{
    public class UIObjectAttribute : Attribute
    {
        public string ObjectName { get; set; }

        public UIObjectAttribute(string objName)
        {
            ObjectName = objName;
        }
        
    }
}
