/*
 * Converts any object to a bool with lenient rules. Null is false and bools pass through. Strings
 * are read as words or numbers, and collections are true when they hold an element. Anything else
 * goes through Convert.ToBoolean.
 */
using System;
using System.Collections;

namespace DrabeTia.Core.Helpers
{
    public static class BoolHelpers
    {
        public static bool ConvertToBool(this object aValue)
        {
            if(aValue is null)
            {
                return false;
            }
            if (aValue is bool retrievedValue)
            {
                return retrievedValue;
            }
            // Strings are tested before IEnumerable because a string is also a sequence of chars.
            // Otherwise any non-empty string would count as true.
            if(aValue is string asString)
            {
                asString = asString.Trim();
                if (string.IsNullOrWhiteSpace(asString))
                {
                    return false;
                }

                if (TrueStringValues.Any(s => s.Equals(asString, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }

                if (FalseStringValues.Any(s => s.Equals(asString, StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }

                // Text outside both word lists is tried as a number: "2.5" gives true and "0.00"
                // gives false.
                if(double.TryParse(asString, out double numericValue))
                {
                    return Convert.ToBoolean(numericValue);
                }

                // This is case where the text is not empty and not a value, hence must be true
                return asString.Length > 0;
            }
            if(aValue is IEnumerable asEnumerable)
            {
                foreach(var val in asEnumerable)
                {
                    return true;
                }
                return false;
            }

            try
            {
                return Convert.ToBoolean(aValue);
            }
            catch(Exception)
            {
                // Reached when Convert.ToBoolean cannot handle the value. Since null already
                // returned earlier, this yields true.
                return aValue != null;
            }
        }


        static readonly string[] TrueStringValues = { "true", "t", "on", "yes", "y", "1" };
        static readonly string[] FalseStringValues = { "false", "f", "off", "no", "n", "0" };
    }
}
