/*
 * Converts a value to a requested type, trying the cases in a fixed order. A null value returns
 * null, and a null target type returns the value unchanged. A value already assignable to the
 * target is returned as it is. After that come enums, string, bool and several numeric types, and
 * anything else yields null.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace FramePlugins

{
    public static class ConverterHelper
    {
        /// <summary>
        /// Same conversion, with the target type given as a generic argument. It still returns
        /// object, so callers must cast the result.
        /// </summary>
        public static object ConvertTo<T>(object paramater)
        {
            return ConvertTo(typeof(T), paramater);
        }

        public static object ConvertTo(Type desiredType, object paramater)
        {
            if (paramater == null)
            {
                return null;
            }
            if (desiredType == null) { return paramater; }
            if (desiredType.IsAssignable(paramater))
            {
                return paramater;
            }
            // Enum.Parse works on the value's text, so the name "Red" gives that member. An int 1
            // becomes "1", and Enum.Parse accepts numeric text, so it gives the member whose value
            // is 1.
            if (desiredType.IsEnum)
            {
                return Enum.Parse(desiredType, paramater.ToString());
            }
            if (desiredType == typeof(String))
            {
                return paramater.ToString();
            }
            if (desiredType == typeof(Boolean))
            {
                // Each Parse throws on text that does not match its format, e.g. "abc" to int. The
                // float and double conversions read text with a dot, whatever the current culture.
                return Boolean.Parse(paramater.ToString());
            }
            if (desiredType == typeof(int))
            {
                return int.Parse(paramater.ToString());
            }
            // Convert.ToSingle converts numbers directly, so a double 2.5 becomes 2.5f without
            // going through text.
            if (desiredType == typeof(float))
            {
                return Convert.ToSingle(paramater, CultureInfo.InvariantCulture);
            }
            if (desiredType == typeof(Int64))
            {
                return Int64.Parse(paramater.ToString());
            }
            if (desiredType == typeof(double))
            {
                return Convert.ToDouble(paramater, CultureInfo.InvariantCulture);
            }
            if (desiredType == typeof(Int16))
            {
                return Int16.Parse(paramater.ToString());
            }
            if (desiredType == typeof(System.Object))
            {
            }

            // Any other type, such as a Vector3, gives null, which looks the same as the result
            // for a null input.
            return null;
        }
    }
}
