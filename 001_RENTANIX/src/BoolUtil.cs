/*
 * Converts an arbitrary object to a truth value, with loose rules for bools, strings and numbers.
 */
namespace RENTANIX
{

public class BoolUtil
{
    static string _false = "false";

    public static bool IsTure(object obj)
    {
        if (obj is bool)
        {
            return (bool)obj;
        }
        else if (obj == null)
        {
            return false;
        }
        else if (obj is string)
        {
            string str = obj as string;
            // Strings are not parsed as numbers: only null, empty or any casing of "false" give
            // false, so "0" is true.
            if (!string.IsNullOrEmpty(str) && str.ToLower() != _false)
            {
                return true;
            }
            return false;
        }
        else if (obj is System.ValueType)
        {
            if (obj is double && (double)obj == 0)
            {
                return false;
            }

            // Other value types go through ToString and float parsing, and a failed parse leaves
            // 0, so an enum value that prints as its name counts as false.
            float value;
            float.TryParse(obj.ToString(), out value);
            if (value == 0)
            {
                return false;
            }
            return true;
        }
        else
        {
            return true;
        }
    }

    public static bool IsFalse(object obj)
    {
        return !IsTure(obj);
    }
}

}
