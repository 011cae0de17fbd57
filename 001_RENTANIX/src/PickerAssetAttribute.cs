/*
 * Configures an asset picker on a field: the constructors set only type, path or both, and
 * canEdit, title, extension and historys come from named arguments. Unlike most attributes here,
 * it derives from PropertyAttribute.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class PickerAssetAttribute : PropertyAttribute
    {
        public Type type;
        public string path;
        public bool canEdit;
        public string title;
        public string extension;
        public string historys;

        public PickerAssetAttribute()
        {
        }
        public PickerAssetAttribute(Type type)
        {
            this.type = type;
        }
        public PickerAssetAttribute(string path)
        {
            this.path = path;
        }
        public PickerAssetAttribute(Type type, string path)
        {
            this.type = type;
            this.path = path;
        }
    }
}
