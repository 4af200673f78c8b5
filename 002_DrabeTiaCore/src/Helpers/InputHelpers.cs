using System;
using System.Text.RegularExpressions;

namespace DrabeTia.Core.Helpers
{
    public static class InputHelpers
    {
        /// <summary>
        /// Normalizes any combination of new line characters to Environment.NewLine
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        
        public static string NormalizeNewlines(string aValue)
        {
            // The two-character pairs are listed before the single characters, so "\r\n" or "\n\r"
            // becomes one newline rather than two. A null value throws.
            return Regex.Replace(aValue, @"(?:\n\r)|(?:\r\n)|(?:\n)|(?:\r)", Environment.NewLine);
        }

        /// <summary>
        /// Normalizes any combination of new line characters to Environment.NewLine
        /// </summary>
        /// <param name="aValue"></param>
        
        public static void NormalizeNewlines(ref string aValue)
        {
            aValue = NormalizeNewlines(aValue);
        }

        
        /// <summary>
        /// Whitespace-only or null input becomes null, not an empty string.
        /// </summary>
        public static string SanitizeString(string aValue)
        {
            if (!string.IsNullOrWhiteSpace(aValue))
            {
                return NormalizeNewlines(aValue.Trim());
            }

            return null;
        }

        
        public static void SanitizeString(ref string aValue)
        {
            aValue = SanitizeString(aValue);
        }
    }
}
