using System;
using System.Reflection;

public static class ReflectionUtils {

	public static T GetAttribute<T>(ICustomAttributeProvider item, bool inherit = false) where T : Attribute {
		Type type = typeof(T);
        object[] attrs = item.GetCustomAttributes(type, inherit);
        // Returns null when the item has no attribute of type T; with several, only the first is
        // returned.
        return attrs != null && attrs.Length > 0 ? (attrs[0] as T) : null;
	}
}
