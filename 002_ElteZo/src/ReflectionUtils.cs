using System;
using System.Reflection;

public static class ReflectionUtils {

	public static T GetAttribute<T>(this ICustomAttributeProvider item, bool inherit = false) where T : Attribute {
		Type type = typeof(T);
        object[] attrs = item.GetCustomAttributes(type, inherit);
        // Returns null when the item has no attribute of type T; with several, only the first is
        // returned.
        return attrs != null && attrs.Length > 0 ? (attrs[0] as T) : null;
	}

	public static bool HasAttribute<T>(this ICustomAttributeProvider item, bool inherit = false) where T : Attribute {
		return item.IsDefined(typeof(T), inherit);
	}

	// True when the value can be stored in a variable of this type as it is, without conversion.
	public static bool IsAssignable(this Type type, object value) {
		return type.IsInstanceOfType(value);
	}
}
