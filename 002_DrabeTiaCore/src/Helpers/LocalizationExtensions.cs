using System;
using System.Collections.Generic;
using System.Linq;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Helpers
{
    public static class LocalizationExtensions
    {
        /// <summary>
        /// Convert a collection of localized strings into an array of strings, using the provided
        /// IRoot reference.
        /// </summary>
        /// <param name="someLocStrings"></param>
        /// <param name="aRoot"></param>
        /// <returns>String array.</returns>
        
        public static string[] ToStringArray(this IEnumerable<LocString> someLocStrings, IRoot aRoot)
        {
            return someLocStrings.ToStringArray(aRoot, null);
        }

        
        /// <summary>
        /// Array size comes from Count(), so the sequence is enumerated twice and must yield the
        /// same items both times.
        /// </summary>
        public static string[] ToStringArray(this IEnumerable<LocString> someLocStrings, IRoot aRoot, System.Globalization.CultureInfo aLanguage)
        {
            int index = 0;
            string[] resultArray = new string[someLocStrings.Count()];

            foreach (LocString someLocString in someLocStrings)
            {
                // Resolve the LocString based on the provided language if not null, otherwise resolve the LocString using the language
                // which the LanguageManager has provided for support.
                if (aLanguage is null)
                {
                    resultArray[index] = someLocString.Resolve(aRoot);
                }
                else
                {
                    resultArray[index] = someLocString.Resolve(aRoot, aLanguage);
                }

                ++index;
            }

            return resultArray;
        }
    }
}
