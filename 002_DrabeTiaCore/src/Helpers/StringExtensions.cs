/*
 * String helpers called as extension methods: clipped substrings and spans from the start, the end
 * or a given index, a sanitized equality test, first-letter capitalization, reversal, and
 * extension forms of the framework's null checks. Most of them return null or an empty result for
 * null input instead of throwing.
 */
using System;
using System.Security.Cryptography;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using System.Runtime.CompilerServices;

namespace DrabeTia.Core.Helpers
{
    /// <summary>
    ///   <para>
    /// Convenience methods that add subrange getter by index and length on a string.
    /// </para>
    ///   <seealso cref="T:System.String" />
    /// </summary>
    public static class StringExtensions
    {
        public static string SubRange(this string value, int startIndex, int maxLength)
        {
            // Length is clipped to what remains after startIndex, e.g. "abcdef".SubRange(4, 10)
            // gives "ef". A null string returns null, but startIndex must lie within the string or
            // Substring throws.
            return value?.Substring(startIndex, Math.Min(value.Length - startIndex, maxLength));
        }

        public static string Left(this string value, int maxLength)
        {
            //Check if null
            if (value == null)
            {
                return null;
            }

            return value.Substring(0, Math.Min(value.Length, maxLength));
        }

        public static string Right(this string value, int maxLength)
        {
            //Check if null
            if (value == null)
            {
                return null;
            }

            // The start index is clamped at 0, so a maxLength longer than the string returns all
            // of it; e.g. "abcdef".Right(2) starts at 4 and returns "ef".
            int len = Math.Max(0, value.Length - maxLength);
            return value.Substring(len, Math.Min(value.Length - len, maxLength));
        }

        public static ReadOnlySpan<char> LeftSpan(this string value, int maxLength)
        {
            //Check if null
            if (value == null)
            {
                // The null return converts to an empty span, so callers cannot tell a null input
                // from an empty one.
                return null;
            }

            return value.AsSpan(0, Math.Min(value.Length, maxLength));
        }

        public static ReadOnlySpan<char> RightSpan(this string value, int maxLength)
        {
            //Check if null
            if (value == null)
            {
                return null;
            }

            int len = Math.Max(0, value.Length - maxLength);
            return value.AsSpan(len, Math.Min(value.Length - len, maxLength));
        }

        public static bool IsTantamount(this string aString, string aComparisonString)
        {
            // Both values pass through InputHelpers.SanitizeString first; the final test is
            // ordinal, case-sensitive equality.
            aString = InputHelpers.SanitizeString(aString);
            aComparisonString = InputHelpers.SanitizeString(aComparisonString);

            bool aIsNull = aString == null;
            bool anotherIsNull = aComparisonString == null;

            // Two values that are null after sanitizing count as equal; a null against a value
            // does not.
            if (aIsNull && anotherIsNull)
            {
                return true;
            }

            // here, we know that either one of them or both are not null
            // so this if is fine
            if (aIsNull != anotherIsNull || aString.Length != aComparisonString.Length || aString != aComparisonString)
            {
                return false;
            }

            return true;
        }

        public static string FirstLetterToUpperCase(this string aString)
        {
            if (string.IsNullOrEmpty(aString))
                return aString;

            // ToUpper uses the current culture.
            if (aString.Length == 1)
                return aString.ToUpper();

            // Only the first char is upper-cased; the rest is copied unchanged.
            return string.Concat(aString[0].ToString().ToUpper(), aString.AsSpan(1));
        }

        public static string Reverse(this string aString)
        {
            // Reverses UTF-16 chars one by one; the input must not be null.
            char[] charArray = aString.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsNullOrWhiteSpace(this string aString)
        {
            // As an extension method this can be called on a null reference and then returns true.
            return string.IsNullOrWhiteSpace(aString);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsNullOrEmpty(this string aString)
        {
            return string.IsNullOrEmpty(aString);
        }
    }
}
