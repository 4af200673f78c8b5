using System;
using System.Globalization;

namespace DrabeTia.Wpf.Helpers
{
    public class ConverterHelpers
    {
        public static bool CanConvertToDouble(object anObject, out double aDouble)
        {
            // Enums convert to their underlying number, so a member backed by 3 gives 3.0; a null
            // argument fails every test here, including the enum test, and falls through.
            if (anObject is sbyte || anObject is byte || anObject is short || anObject is ushort ||
               anObject is int    || anObject is uint || anObject is long  || anObject is ulong  ||
               anObject is float  || anObject is double || anObject is decimal || anObject?.GetType().IsEnum == true)
            {
                aDouble = Convert.ToDouble(anObject);
                return true;
            }

            if (anObject is string aString)
            {
                try
                {
                    aDouble = double.Parse(aString, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (Exception) { /* Exception will be handled automatically in the last part of this method */ }
            }

            // Reached for null, for types not listed above such as bool, and for strings that fail
            // to parse, so "abc" gives false with 0.
            aDouble = 0;
            return false;
        }

        public static double ConvertToDouble(object anObject)
        {
            if (anObject is sbyte || anObject is byte || anObject is short || anObject is ushort ||
               anObject is int    || anObject is uint || anObject is long  || anObject is ulong  ||
               anObject is float  || anObject is double || anObject is decimal || anObject?.GetType().IsEnum == true)
            {
                return Convert.ToDouble(anObject);
            }

            if (anObject is string aString)
            {
                try
                {
                    return double.Parse(aString, CultureInfo.InvariantCulture);
                }
                catch (Exception) { /* Exception will be handled automatically in the last part of this method */ }
            }

            // A string that fails to parse also ends here, so 0 cannot be told apart from a real
            // zero; callers that need to know use CanConvertToDouble.
            return 0;
        }
    }
}
