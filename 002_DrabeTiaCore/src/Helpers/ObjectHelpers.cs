/*
 * Checks whether a boxed value is numeric, and converts any object to a double or a string, with
 * fallbacks for values that cannot be converted.
 */
using System;

namespace DrabeTia.Core.Helpers
{
    public static class ObjectHelpers
    {
        public static bool IsNumber(this object value)
        {
            // Only the boxed primitive numeric types pass; a string such as "5", a char or a bool
            // returns false.
            return value is sbyte
                    || value is byte
                    || value is short
                    || value is ushort
                    || value is int
                    || value is uint
                    || value is long
                    || value is ulong
                    || value is float
                    || value is double
                    || value is decimal;
        }

        
        public static double ConvertObjectToDouble(this object anObject)
        {
            if (anObject is IConvertible convertible)
            {
                return convertible.ToDouble(null);
            }

            // A null object, or one that is not IConvertible, gives 0.
            return 0f;
        }

        
        public static string ConvertObjectToString(this object anObject)
        {
            if (anObject != null)
            {
                return anObject.ToString();
            }

            return string.Empty;
        }
    }
}
