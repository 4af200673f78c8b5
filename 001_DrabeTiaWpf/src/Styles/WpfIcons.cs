/*
 * Holds application-relative paths to SVG icons for importance levels, plus a list that pairs
 * numeric keys with two of those icons.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DrabeTia.Core.Helpers;
using DrabeTia.Wpf.Converters;

namespace DrabeTia.Wpf.Styles
{
    public static class WpfIcons
    {
        public static class ImportanceLevel
        {
            public const string Critical      = "/Resources/Images/Icons/ImportanceLevels/ShouldCritical.svg";
            public const string Important     = "/Resources/Images/Icons/ImportanceLevels/ShouldImportant.svg";
            public const string LessImportant = "/Resources/Images/Icons/ImportanceLevels/ShouldLessImportant.svg";
            public const string VeryImportant = "/Resources/Images/Icons/ImportanceLevels/ShouldVeryImportant.svg";
            public const string Mandatory     = "/Resources/Images/Icons/ImportanceLevels/ShallMandatory.svg";

            /// <summary>
            /// Keys ascend from 0, which maps to the less-important icon, to
            /// Math.BitIncrement(0.5), which maps to the very-important icon. That key is the
            /// smallest double above 0.5, so a value of exactly 0.5 lies below it.
            /// </summary>
            public static readonly List<KeyValuePair<double, string>> FunctionalDemandsMap = new List<KeyValuePair<double, string>>
                                                                                             {
                                                                                                 { 0, LessImportant },
                                                                                                 { Math.BitIncrement(0.5), VeryImportant },
                                                                                             };
        }
    }
}
