/*
 * Text helpers: initials from words, tolerant number conversion, digit extraction, and building or
 * splitting bullet lists. StringToNumber and CreateBulletList use the IRoot given to the
 * constructor, for its exception factory and language manager. GetInitials is static and needs no
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DrabeTia.Core.Models;
using System.Text.RegularExpressions;
using DrabeTia.Core.Localization;
using System.Linq;

namespace DrabeTia.Core.Helpers
{
    public class StringHelpers
    {
        private readonly IRoot _root;


        public StringHelpers([NotNull] IRoot aRoot)
        {
            this._root = aRoot;
        }

        public static string GetInitials(string value)
        {
            // Null or whitespace-only input gives an empty string.
            if (string.IsNullOrWhiteSpace(value))
            {
                return "";
            }
            string result = "";

            // Split() with no arguments splits on whitespace, and the empty pieces produced by
            // runs of spaces are skipped; e.g. "ada  lovelace" gives "AL".
            string[] words = value.Split();

            foreach (var word in words)
            {
                if (word.Length > 0)
                {
                    result += word[0].ToString();
                }
            }

            return result.ToUpper();
        }

        /// <summary>
        /// Converts with Convert.ChangeType, which uses the current culture; blank input returns
        /// aDefaultValue without an attempt.
        /// </summary>
        public T StringToNumber<T>(string aValue, bool anExceptionOnError = true, T aDefaultValue = default)
        {
            T result = aDefaultValue;

            if (string.IsNullOrWhiteSpace(aValue))
            {
                return result;
            }

            try
            {
                result = (T)Convert.ChangeType(aValue, typeof(T));
            }
            catch (FormatException) // try dot and comma-wizardry
            {
                // On a FormatException the decimal mark is swapped, '.' to ',' or the reverse, and
                // the conversion is retried once. A value with neither mark is rethrown, and the
                // inner catch handles it like a failed retry.
                try
                {
                    if (aValue.Contains('.'))
                    {
                        aValue = aValue.Replace('.', ',');
                        result = (T)Convert.ChangeType(aValue, typeof(T));
                    }
                    else if (aValue.Contains(','))
                    {
                        aValue = aValue.Replace(',', '.');
                        result = (T)Convert.ChangeType(aValue, typeof(T));
                    }
                    else
                    {
                        throw;
                    }
                }
                catch (Exception e)
                {
                    // With exceptions off, result still holds aDefaultValue, because the failed
                    // assignments never took effect. Exceptions other than FormatException from
                    // the first attempt pass through unwrapped.
                    if (anExceptionOnError)
                    {
                        throw _root.ExceptionFactory.CreateException(LocStrings.Exception_InvalidArgument, e);
                    }
                }
            }

            return result;
        }

        public int ExtractNumber(string anInput)
        {
            // All digit runs are concatenated, so "A12-B3" gives 123. Signs and decimal marks are
            // dropped, and input with no digits or a result too large for int returns -1.
            string number = string.Empty;
            int defaultResult = -1;

            // \d+ denotes a run of one or more numerical digits
            foreach (Match match in Regex.Matches(anInput, @"\d+"))
            {
                number += match;
            }

            if (number.Length > 0 && int.TryParse(number, out int i))
            {
                return i;
            }
            return defaultResult;
        }

        public string CreateBulletList(string aBullet, List<LocString> someListItems)
        {
            string listString = string.Empty;

            if (someListItems != null)
            {
                foreach (var item in someListItems)
                {
                    // Items that resolve to null or empty text are skipped. Each kept item ends
                    // with Environment.NewLine; e.g. bullet "-" with A and B gives "- A" and "-
                    // B", each on its own line.
                    string itemString = this._root.LanguageManager.Resolve(item);
                    if (!string.IsNullOrEmpty(itemString))
                    {
                        listString += aBullet + " " + itemString + Environment.NewLine;
                    }
                }
            }

            return listString;
        }

        public List<string> DissassembleBulletList(string aBullet, string aBulletListString)
        {
            List<string> list = new List<string>();

            // aBullet is used as a regular expression pattern, so characters with regex meaning
            // are not matched literally. Splitting the two-line list above on "-" yields an empty
            // first piece, which is removed, and the rest is trimmed to A and B.
            list = Regex.Split(aBulletListString, aBullet).ToList();

            list.RemoveAll(s => string.IsNullOrWhiteSpace(s));

            return list.Select(t => t.Trim()).ToList();
        }
    }
}
